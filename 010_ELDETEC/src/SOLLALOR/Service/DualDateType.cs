/*
 * Selects the start or the end half of a paired date.
 */
using System;

namespace ELDETEC.SOLLALOR.Service
{
	[Serializable]
	public enum DualDateType
	{
		Start,
		End
	}
}
