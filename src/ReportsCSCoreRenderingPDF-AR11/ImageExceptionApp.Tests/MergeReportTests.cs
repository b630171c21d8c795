using System.Diagnostics;
using Xunit;

namespace ImageExceptionApp.Tests
{
    /// <summary>
    /// Runs the program as its users start it.
    /// </summary>
    public class MergeReportTests
    {
        /// <summary>
        /// All ten threads load the layout, so the program ends and exits 0.
        /// </summary>
        [Fact]
        public void ProgramLoadsTheLayoutInTenThreadsAndExits()
        {
            // Start the built program from its project folder.
            var start = new ProcessStartInfo("dotnet", "run --no-build --project ../../../../ImageExceptionApp");
            // The path is relative to the test output folder, and --no-build needs the program
            // already built.
            using var process = Process.Start(start);

            // WaitForExit gives false after 60 seconds, so a hang fails the test instead of
            // blocking it.
            Assert.True(process.WaitForExit(60000));
            Assert.Equal(0, process.ExitCode);
        }
    }
}
