/*
 * Starts a second copy of the built program under mono and checks that RunningInstance, which is
 * null while only the test runs, finds that copy's process; the copy is killed even if the check
 * fails.
 */
using System.Diagnostics;
using Xunit;

namespace GarlaTra_reminder.Tests
{
    [Collection("Stubs")]
    public class ProgramTests
    {
        [Fact]
        public void RunningInstanceFindsAnotherRunningCopyOfThisProgram()
        {
            Assert.Null(Program.RunningInstance());
            using (Process copy = Process.Start("mono", "\"" + typeof(Program).Assembly.Location + "\""))
            {
                try
                {
                    Assert.True(Stubs.Until(() => Program.RunningInstance() != null));
                    Assert.Equal(copy.Id, Program.RunningInstance().Id);
                }
                finally
                {
                    copy.Kill();
                }
            }
        }
    }
}
