/*
 * Runs the program's entry point with an ixlanix link, reads the texts of the window it opens, and
 * then closes that window. One test checks the limits and job names against a local stub server.
 * The other checks an unlimited link and a refused connection.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace IxlaNix
{
    public class ProgramTests
    {
        static string Start(string link)
        {
            string shown = "";
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unhooking first makes the handler run only once, and closing the form lets the
                // entry point return.
                Application.Idle -= idle;
                foreach (Control c in Application.OpenForms[0].Controls) shown += c.Text + "\n";
                Application.OpenForms[0].Close();
            };
            Application.Idle += idle;
            typeof(OnlinePrinter).Assembly.EntryPoint.Invoke(null, new object[] { new[] { link } });
            return shown;
        }

        [Fact]
        public void LinkOpensWindowWithSessionJobs()
        {
            Process server = Process.Start(new ProcessStartInfo("python3", "../../../../stubs/print_server.py 8766") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Blocks until the stub prints its first line, so the link is not opened before
                // the stub has started.
                server.StandardOutput.ReadLine();
                string shown = Start("ixlanix://session=abc12&host=127.0.0.1:8766&pageLimits=20&copyLimits=3/");
                Assert.Contains("页数：20  份数：3", shown);
                // The job box joins its lines with Environment.NewLine, so both names appear next
                // to each other in its Text.
                Assert.Contains("report.pdf" + Environment.NewLine + "slides.pptx", shown);
            }
            finally
            {
                server.Kill();
            }
        }

        [Fact]
        public void UnlimitedLinkAndUnreachableServer()
        {
            // Nothing should listen on port 1, so the caught exception's message is what ends up
            // in the label.
            string shown = Start("ixlanix://session=abc12&host=127.0.0.1:1&pageLimits=-1&copyLimits=-1/");
            Assert.Contains("未限制", shown);
            Assert.Contains("  -", shown);
            Assert.Contains("refused", shown, StringComparison.OrdinalIgnoreCase);
        }
    }
}
