/*
 * Writes log lines to standard output: each formatting overload fills its template with
 * string.Format and hands the result to Log(string), the only method that writes.
 */
using System;

namespace FluentAPI.Logger
{
    public class ConsoleLogger : ILogger
    {
        public void Log(string format, object arg0)
        {
            Log(string.Format(format, arg0));
        }

        public void Log(string format, object arg0, string arg1)
        {
            Log(string.Format(format, arg0, arg1));
        }

        public void Log(string format, object arg0, string arg1, string arg2)
        {
            Log(string.Format(format, arg0, arg1, arg2));
        }

        /// <summary>
        /// Explicit implementation, so this overload is callable only through an ILogger reference.
        /// </summary>
        void ILogger.Log(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public void Log(string message)
        {
            Console.WriteLine(message);
        }
    }
}
