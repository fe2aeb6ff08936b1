/*
 * Writes every log line to standard error behind a fixed per-instance prefix, and sends exceptions
 * through the same path as their full ToString text.
 */
using System;

namespace Enterprise.Common.Logging
{
    public class StartupEmergencyLogger : IComponentLogger
    {
        private readonly string prefix;

        private StartupEmergencyLogger(string prefix) => this.prefix = prefix;

        /// <summary>
        /// For log "Svc" and component "Db", every line starts with "Svc/Db: ".
        /// </summary>
        public static IComponentLogger CreateDefault(string componentName, string logName) =>
            new StartupEmergencyLogger($"{logName}/{componentName}: ");

        public void WriteInformation(string message) => Console.Error.WriteLine(prefix + message);

        public void WriteException(Exception exception) => WriteInformation(exception.ToString());
    }
}
