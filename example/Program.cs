/*
 * Builds a Serilog logger that accepts every level from Verbose upward and routes it to IikoSink,
 * then writes one event at each level, including an Error event that carries an exception.
 */
using System;
using Plugin.Extension;
using Serilog;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var logger = new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.IikoSink()
                .CreateLogger();

            logger.Verbose("Verbose");
            logger.Debug("Debug");
            logger.Information("Information {Value}", 1.5);
            logger.Warning("Warning");
            logger.Error("Error");
            logger.Error(new InvalidOperationException("Something failed"), "Error with exception");
            logger.Fatal("Fatal");
        }
    }
}
