/*
 * Tests drive the main window by clicks and by pumping its Windows Forms timer, then compare the
 * whole text of the log file named by WINAPI_LOG with the expected calls. Start builds and shows a
 * window, checks buttons, sets the time and clicks Start; Tick then pumps messages so timer_Tick
 * runs. The Rules tests skip the clock and call AutoShutDownTimer's methods directly, using a
 * window only to supply the checked action.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NorraTra.Applications.AutoShutDown.Classes;
using Xunit;

namespace NorraTra.Applications.AutoShutDown.Tests
{
    /// <summary>
    /// Drives the main window as a user would; the stand-in records in WINAPI_LOG what reached
    /// Windows.
    /// </summary>
    public class AutoShutoDownMainTests
    {
        /// <summary>
        /// Read once; if the variable is unset this is null and the WriteAllText in the constructor
        /// throws before any test body runs.
        /// </summary>
        private static readonly string _log = Environment.GetEnvironmentVariable("WINAPI_LOG");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from an empty log.
        /// </summary>
        public AutoShutoDownMainTests()
        {
            File.WriteAllText(_log, "");
        }

        #region Helpers

        /// <summary>
        /// Opens the window, checks the action and the option (none when null), sets the time
        /// and clicks Start.
        /// </summary>
        private static AutoShutoDownMain Start(Func<AutoShutoDownMain, RadioButton> action,
            Func<AutoShutoDownMain, RadioButton> option, int h, int m, int s)
        {
            AutoShutoDownMain window = new AutoShutoDownMain();
            window.Show();
            action(window).Checked = true;
            if (option != null)
            {
                option(window).Checked = true;
            }
            // Value setters throw when given more than Maximum, so minutes and seconds must stay
            // within 0 to 59.
            window.numericUpDownHours.Value = h;
            window.numericUpDownMinutes.Value = m;
            window.numericUpDownSeconds.Value = s;
            // PerformClick runs buttonStart_Click, which reads Option; when no option is checked,
            // neither branch of its switch runs.
            window.buttonStart.PerformClick();
            return window;
        }

        /// <summary>
        /// Lets the window's clock tick until the tray icon hides or the seconds pass.
        /// </summary>
        private static void Tick(AutoShutoDownMain window, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Ending early on a hidden tray icon lets the job tests stop as soon as the action has
            // run, which they then assert.
            while (window.notifyIcon.Visible && DateTime.Now < end)
            {
                // Without DoEvents the timer's Tick messages are never dispatched on this thread,
                // and timer_Tick never runs.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        #endregion Helpers

        #region Jobs

        [Fact]
        public void AfterADelayTheActionRuns()
        {
            AutoShutoDownMain window = Start(w => w.radioButtonRestart, w => w.radioButtonAfter, 0, 0, 1);
            Tick(window, 4);
            Assert.Equal("ExitWindowsEx 6 0\n", File.ReadAllText(_log));
            Assert.False(window.notifyIcon.Visible);
        }

        [Fact]
        public void AtAClockTimeTheActionRuns()
        {
            // Near the end of a minute, waiting moves into the next one, so now.Hour and
            // now.Minute stay current while Tick runs for up to 3 seconds.
            if (DateTime.Now.Second > 55)
            {
                Thread.Sleep(5000);
            }
            DateTime now = DateTime.Now;
            Tick(Start(w => w.radioButtonLogOff, w => w.radioButtonAt, now.Hour, now.Minute, 0), 3);
            Assert.Equal("ExitWindowsEx 4 0\n", File.ReadAllText(_log));
        }

        [Fact]
        public void StopCancels()
        {
            AutoShutoDownMain window = Start(w => w.radioButtonShutDown, w => w.radioButtonAfter, 0, 0, 3);
            Tick(window, 2);
            window.buttonStop.PerformClick();
            Tick(window, 3);
            Assert.Equal("", File.ReadAllText(_log));
            Assert.Equal("00:00:00", window.labelTimer.Text);
            Assert.True(window.notifyIcon.Visible);
        }

        [Fact]
        public void StartWithNoOptionDoesNothing()
        {
            AutoShutoDownMain window = Start(w => w.radioButtonRestart, null, 0, 0, 1);
            Tick(window, 2);
            Assert.Equal("", File.ReadAllText(_log));
            Assert.Equal("00:00:00", window.labelTimer.Text);
        }

        #endregion Jobs

        #region Rules

        [Theory]
        [InlineData(0, "ExitWindowsEx 12 0")]
        [InlineData(1, "ExitWindowsEx 6 0")]
        [InlineData(2, "SetSuspendState 0 1 0")]
        [InlineData(3, "SetSuspendState 1 1 0")]
        [InlineData(4, "ExitWindowsEx 4 0")]
        public void EachActionReachesItsCall(int checkedButton, string call)
        {
            AutoShutoDownMain window = new AutoShutoDownMain();
            RadioButton[] buttons = { window.radioButtonShutDown, window.radioButtonRestart,
                window.radioButtonStandBy, window.radioButtonHibernate, window.radioButtonLogOff };
            buttons[checkedButton].Checked = true;
            new AutoShutDownTimer(0, 0, 0, true, window).DecreaseTimer();
            Assert.Equal(call + "\n", File.ReadAllText(_log));
        }

        /// <summary>
        /// Example: 1 h 0 min 0 s minus one second borrows from the hours and shows 00:59:59; hours
        /// are not padded beyond their digits, as in 100:00:00.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0, "00:59:59")]
        [InlineData(0, 1, 0, "00:00:59")]
        [InlineData(0, 0, 10, "00:00:09")]
        [InlineData(100, 0, 1, "100:00:00")]
        public void CountdownBorrowsAndShows(int h, int m, int s, string shown)
        {
            AutoShutDownTimer timer = new AutoShutDownTimer(h, m, s, true, null);
            timer.DecreaseTimer();
            Assert.Equal(shown, timer.GetTimer());
        }

        [Fact]
        public void TestTimeAtAnotherMinuteDoesNothing()
        {
            AutoShutoDownMain window = new AutoShutoDownMain();
            window.radioButtonRestart.Checked = true;
            DateTime now = DateTime.Now;
            // Adding 30 modulo 60 never gives the current minute; at minute 45 the target is
            // minute 15.
            new AutoShutDownTimer(now.Hour, (now.Minute + 30) % 60, 0, true, window).TestTime();
            Assert.Equal("", File.ReadAllText(_log));
        }

        #endregion Rules
    }
}
