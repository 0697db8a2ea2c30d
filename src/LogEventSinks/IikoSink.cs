/*
 * Forwards Serilog events to the front API's plugin log. Each message is rendered with the
 * supplied format provider, or the current culture when none was given, then sent as Error, Info
 * or Warn by level.
 */
using System;
using Resto.Front.Api;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage(_formatProvider ?? System.Globalization.CultureInfo.CurrentCulture);

            // An Error event passes its exception along when it has one; otherwise only the text
            // is logged.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
            {
                PluginContext.Log.Error(message, logEvent.Exception);
            }
            else if (logEvent.Level == LogEventLevel.Error)
            {
                PluginContext.Log.Error(message);
            }
            else if (logEvent.Level == LogEventLevel.Information)
            {
                PluginContext.Log.Info(message);
            }
            else
            {
                // Every other level, including Verbose, Debug, Warning and Fatal, falls through to
                // Warn.
                PluginContext.Log.Warn(message);
            }
        }
    }
}
