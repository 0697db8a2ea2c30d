/*
 * Lets a Serilog configuration register the plugin-log sink with WriteTo, creating a new sink on
 * each call.
 */
using System;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = null)
        {
            return loggerConfiguration.Sink(new LogEventSinks.IikoSink(formatProvider));
        }
    }
}
