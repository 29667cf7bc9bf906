/*
 * Starts the regulator executable found next to the plug-in against a job file, and checks from
 * its exit that it ends when the file is missing, keeps running while the file exists and is
 * rewritten, and ends soon after the file is deleted.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace BatchPublish.Tests
{
    public class RegulatorTests
    {
        static Process Start(string xml)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Commands).Assembly.Location), "BachPublishRegulator.exe");
            return Process.Start(exe, "BATCH_PUBLISH," + xml + ",x,30,1,18");
        }

        [Fact]
        public void Regulator_RunsWhileTheJobIsRewritten_ClosesOnceItIsGone()
        {
            string xml = Path.Combine(Helpers.NewFolder(), "job.xml");
            using (Process missing = Start(xml))
            {
                Assert.True(missing.WaitForExit(20000));
            }

            File.WriteAllText(xml, "<job />");
            using (Process watching = Start(xml))
            {
                try
                {
                    // The job is rewritten once a second for about four seconds before checking
                    // that the process is still alive.
                    for (int i = 0; i < 4; i++)
                    {
                        Thread.Sleep(1000);
                        File.WriteAllText(xml, "<job />");
                    }
                    Assert.False(watching.HasExited);
                    File.Delete(xml);
                    Assert.True(watching.WaitForExit(20000));
                }
                finally
                {
                    // Kills the regulator when an assertion failed, so it does not outlive the
                    // test.
                    if (!watching.HasExited)
                        watching.Kill();
                }
            }
        }
    }
}
