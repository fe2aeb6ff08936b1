/*
 * Launches the killer program through dotnet and checks its exit code and its effect on a spawned
 * sleep process.
 */
using System.Diagnostics;
using Xunit;

namespace Enterprise.OutprocProcessKiller.Tests
{
    public class ProgramTests
    {
        private static int Run(string arguments)
        {
            using (Process process = Process.Start("dotnet", "OutprocProcessKiller.dll " + arguments))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void KillsProcessOnlyWhenNameMatches()
        {
            using (Process sleep = Process.Start("sleep", "60"))
            {
                // Exit code 3 with the sleep process still running shows that a mismatched name
                // kills nothing.
                Assert.Equal(3, Run($"{sleep.Id} bash"));
                Assert.False(sleep.HasExited);
                // Uppercase SLEEP still matches, so the name comparison ignores case.
                Assert.Equal(0, Run($"{sleep.Id} SLEEP"));
                Assert.True(sleep.WaitForExit(5000));
            }
        }

        /// <summary>
        /// An empty argument list exits 1, a non-numeric id exits 2, and int.MaxValue as the id
        /// exits 0.
        /// </summary>
        [Theory]
        [InlineData("", 1)]
        [InlineData("x sleep", 2)]
        [InlineData("2147483647 sleep", 0)]
        public void RefusesOrLogsWithoutKilling(string arguments, int exitCode) =>
            Assert.Equal(exitCode, Run(arguments));
    }
}
