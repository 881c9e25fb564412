/*
 * Writes a debug line that starts with the text passed in and then names a method taken from the
 * current call stack. The log4net logger is fetched on first use and kept in a static field that
 * every call shares.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace ELDETEC.Savant.Globals.Loggers
{
    public class MethodLogger
    {
        private static log4net.ILog _logger = null;

        protected static log4net.ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = log4net.LogManager.GetLogger(typeof(MethodLogger));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Frame 0 is LogMethod itself, frame 1 its caller, and frame 2 the caller's caller, and
        /// frames of any method named LogStack are skipped before counting. For example, if A calls
        /// B and B calls LogMethod("x"), the list becomes LogMethod, B, A, and the line logged is
        /// "x:T::A", where T is A's reflected type name, or empty when that type is null.
        /// </summary>
        public static void LogMethod(string preInfo)
        {
            StackTrace stack = new StackTrace();
            List<string> arrayList = new List<string>();
            for (int index = 0; index < stack.GetFrames().Length; index++)
            {
                StackFrame Info = stack.GetFrames()[index];
                MethodBase methodObj = Info.GetMethod();

                if (methodObj.Name.Equals("LogStack"))
                {
                    continue;
                }

                arrayList.Add(string.Format("{0}::{1}",
                       methodObj.ReflectedType != null ? methodObj.ReflectedType.Name : string.Empty,
                       methodObj.Name));
                if (arrayList.Count >= 3)
                {
                    break;
                }

            }

            Logger.Debug(preInfo + ":" + arrayList[2]);
        }

    }
}
