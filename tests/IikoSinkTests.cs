/*
 * Checks what IikoSink writes to PluginContext.Log by capturing standard output, which PluginLog
 * writes to. Each test may redirect Console.Out and change the current culture, and Dispose puts
 * both back. Emit builds a LogEvent by hand to test the sink alone, while LoggerWritesToPluginLog
 * goes through a configured logger.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension.LogEventSinks;
using Serilog;
using Serilog.Events;
using Serilog.Parsing;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests : IDisposable
    {
        /// <summary>
        /// Captured when xUnit creates the class for a test, before that test redirects output or
        /// changes the culture.
        /// </summary>
        private readonly TextWriter _console = Console.Out;
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        public void Dispose()
        {
            Console.SetOut(_console);
            CultureInfo.CurrentCulture = _culture;
        }

        private static string Written(Action log)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            log();
            // TrimEnd drops the newline that WriteLine appends, so assertions compare only the
            // message.
            return output.ToString().TrimEnd();
        }

        private static string Emit(LogEventLevel level, Exception exception, IFormatProvider formatProvider)
        {
            var template = new MessageTemplateParser().Parse("Value {Value}");
            var properties = new[] { new LogEventProperty("Value", new ScalarValue(1.5)) };
            return Written(() => new IikoSink(formatProvider).Emit(
                new LogEvent(DateTimeOffset.Now, level, exception, template, properties)));
        }

        [Fact]
        public void LoggerWritesToPluginLog()
        {
            var logger = new LoggerConfiguration().WriteTo.IikoSink().CreateLogger();

            Assert.Equal("INFO Order 42 paid", Written(() => logger.Information("Order {Number} paid", 42)));
        }

        /// <summary>
        /// Fatal is expected as WARN rather than ERROR.
        /// </summary>
        [Theory]
        [InlineData(LogEventLevel.Error, "ERROR")]
        [InlineData(LogEventLevel.Information, "INFO")]
        [InlineData(LogEventLevel.Fatal, "WARN")]
        public void LevelIsMapped(LogEventLevel level, string written)
        {
            // The invariant culture keeps the decimal point fixed, so 1.5 renders the same on any
            // machine.
            Assert.Equal(written + " Value 1.5", Emit(level, null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ErrorKeepsException()
        {
            var written = Emit(LogEventLevel.Error, new InvalidOperationException("Broken"), CultureInfo.InvariantCulture);

            // The message comes first, then a newline and the exception's text; StartsWith ignores
            // anything after it.
            Assert.StartsWith("ERROR Value 1.5" + Environment.NewLine + "System.InvalidOperationException: Broken", written);
        }

        [Fact]
        public void MessageIsRenderedInGivenOrCurrentCulture()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            Assert.Equal("WARN Value 1.5", Emit(LogEventLevel.Warning, null, CultureInfo.InvariantCulture));
            // A null provider falls back to the current culture, here de-DE, so 1.5 renders as
            // 1,5.
            Assert.Equal("WARN Value 1,5", Emit(LogEventLevel.Warning, null, null));
        }
    }
}
