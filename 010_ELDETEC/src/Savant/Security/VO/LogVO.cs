/*
 * Declares a class with no members beyond a public parameterless constructor.
 */
using System;

namespace ELDETEC.Savant.Security.VO
{
	public class LogVO : Object
	{
		public LogVO()
		{                              
		}
	}
}
