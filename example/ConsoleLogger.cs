using System;
using DGeoSuite.Common;

namespace Example
{
    /// <summary>
    /// Logs errors to the standard error and successes to the standard output.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        public void Error(string message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public void Success(string message)
        {
            Console.WriteLine(message);
        }
    }
}
