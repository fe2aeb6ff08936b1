/*
 * Kills the process whose id and expected name are given on the command line, but only when the
 * names match case-insensitively. Bad arguments log a message and exit with a distinct code, while
 * the lookup and kill are passed to a handler whose callback logs exceptions.
 */
using System;
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.OutprocProcessKiller
{
    public static class Program
    {
        private static readonly IComponentLogger Logger =
            StartupEmergencyLogger.CreateDefault("Enterprise.OutprocProcessKiller", "Application");

        /// <summary>
        /// Each validation failure exits with its own code; a normal finish returns 0.
        /// </summary>
        private const int InvalidArgumentCount = 1;
        private const int InvalidProcessId = 2;
        private const int InvalidProcessName = 3;

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                PrintErrorAndExit("InvalidArgumentCount", InvalidArgumentCount);
            }

            // An id such as "abc" exits with code 2, and arguments after the second are ignored.
            if (!int.TryParse(args[0], out int pid))
            {
                PrintErrorAndExit("InvalidProcessId", InvalidProcessId);
            }

            KillProcessWithErrorHandling(pid, args[1]);
        }

        private static void KillProcessWithErrorHandling(int pid, string processName)
        {
            ExceptionHandling.CriticalExceptionSafeHandle(
                () =>
                {
                    using (Process process = Process.GetProcessById(pid))
                    {
                        // A different process that now holds the same id under another name is not
                        // killed.
                        if (!process.ProcessName.EqualsIgnoreCase(processName))
                        {
                            PrintErrorAndExit("InvalidProcessName", InvalidProcessName);
                        }

                        process.Kill();
                    }
                },
                exception => Logger.WriteException(exception));
        }

        private static void PrintErrorAndExit(string message, int exitCode)
        {
            Logger.WriteInformation($"Arguments validation failed. Error={message}");
            // Exit ends the process, so callers need no return after this call.
            Environment.Exit(exitCode);
        }
    }
}
