using Plugin.LogEventSinks;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using System;

namespace Plugin.Extensions
{
    /// <summary>
    /// Расширение "вокзала" журнала.
    /// </summary>
    public static class LoggerSinkConfigurationExtensions
    {
        /// <summary>
        /// Конфигурация "склада" для iiko.
        /// </summary>
        /// <param name="loggerConfiguration">"Вокзал" журнала.</param>
        /// <param name="formatProvider">Провайдер формата для преобразования в текст.</param>
        /// <returns></returns>
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = null)
        {
            // A null format provider makes rendering use the current culture.
            return loggerConfiguration.Sink(new IikoSink(formatProvider));
        }
    }
}
