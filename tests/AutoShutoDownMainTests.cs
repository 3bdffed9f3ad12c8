using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NorraTra.Applications.AutoShutDown;
using Xunit;

namespace NorraTra.Applications.AutoShutDown.Tests
{
    /// <summary>
    /// Drives the main window as a user would; the stand-in records in WINAPI_LOG what reached
    /// Windows.
    /// </summary>
    public class AutoShutoDownMainTests
    {
        private static readonly string _log = Environment.GetEnvironmentVariable("WINAPI_LOG");

        public AutoShutoDownMainTests()
        {
            File.WriteAllText(_log, "");
        }

        /// <summary>
        /// Lets the window's clock tick until the tray icon hides or the seconds pass.
        /// </summary>
        private static void Tick(AutoShutoDownMain window, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (window.notifyIcon.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void AfterADelayTheActionRuns()
        {
            AutoShutoDownMain window = new AutoShutoDownMain();
            window.Show();
            window.radioButtonRestart.Checked = true;
            window.radioButtonAfter.Checked = true;
            window.numericUpDownSeconds.Value = 1;
            window.buttonStart.PerformClick();
            Tick(window, 4);
            Assert.Equal("ExitWindowsEx 6 0\n", File.ReadAllText(_log));
            Assert.False(window.notifyIcon.Visible);
        }
    }
}
