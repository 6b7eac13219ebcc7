using System.Diagnostics;
using Xunit;

namespace AlbeLix.Tests
{
    // The program holds UDP port 3009, as the other tests' window does, so this runs in a test
    // process of its own (see the README's test command).
    [Trait("Run", "Alone")]
    public class ExitTests
    {
        static string Xdotool(string arguments)
        {
            var start = new ProcessStartInfo("timeout", "20 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xdotool = Process.Start(start))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output.Split('\n')[0];
            }
        }

        [Fact]
        public void Clicking_Exit_ends_the_program()
        {
            var start = new ProcessStartInfo("mono", "\"" + typeof(Main).Assembly.Location + "\"") { UseShellExecute = false };
            using (Process program = Process.Start(start))
            {
                try
                {
                    string window = Xdotool("search --sync --onlyvisible --name \"IP Finder\"");
                    // The Exit button's middle, in the window's own coordinates, clicked again while a
                    // window that has only just appeared takes no clicks yet.
                    for (int i = 0; i < 10 && !program.WaitForExit(1000); i++)
                    {
                        Xdotool("mousemove --window " + window + " 536 24 click 1");
                    }
                    Assert.True(program.WaitForExit(10000));
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }
    }
}
