/*
 * Writes each warning to the console as the bracketed category, then the formatted message.
 */
namespace Ace.Logging
{
    using System;

    public class ConsoleLogger : ILogger
    {
        public void Warn(string message, string category, params object[] args)
        {
            Console.WriteLine("[{0}] {1}", category, string.Format(message, args));
        }
    }
}
