/*
 * Flag bits Read 1, Write 2 and Execute 4; Both is 3 and All is 7.
 */
using System;

namespace ELDETEC.Savant.Security
{
	[Flags]
	public enum AccessType
	{
		None = 0,
		Read = 1,
		Write = 2,
		Both = 3,
        Execute = 4,
        All = 7
	}
}
