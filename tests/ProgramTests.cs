using System.Diagnostics;
using Xunit;

namespace GarlaTra_reminder.Tests
{
    [Collection("Stubs")]
    public class ProgramTests
    {
        [Fact]
        public void RIFindsAnotherRunningCopyOfThisProgram()
        {
            Assert.Null(Program.RI());
            using (Process copy = Process.Start("mono", "\"" + typeof(Program).Assembly.Location + "\""))
            {
                try
                {
                    Assert.True(Stubs.Until(() => Program.RI() != null));
                    Assert.Equal(copy.Id, Program.RI().Id);
                }
                finally
                {
                    copy.Kill();
                }
            }
        }
    }
}
