/*
 * Holds an hours, minutes and seconds value that serves either as a countdown, stepped down by
 * DecreaseTimer, or as a clock time, compared with the current time by TestTime. When the
 * countdown runs out or the clock matches, StartAction reads the chosen action from the owner and
 * shuts down, restarts, suspends, hibernates or logs off, then exits the application. The owner
 * must be an AutoShutoDownMain, because StartAction casts it with "as" and uses the result without
 * a null check. The class only sets _isRunning and never reads it itself.
 */
using System;

namespace NorraTra.Applications.AutoShutDown.Classes
{
    internal class AutoShutDownTimer
    {
        #region Field

        // The form, that using this class.
        private object _owner;

        //Fields for AutoShut Down timer.
        private int _hours;
        private int _minutes;
        private int _seconds;

        #endregion Field

        #region Property

        public bool _isRunning;
        public bool IsRunning
        {
            get { return _isRunning; }
        }

        #endregion Property

        #region Constructor

        // Constructor   
        public AutoShutDownTimer(int h, int m, int s, bool startTimer, object owner)
        {
            _owner = owner;
            _hours = h;
            _minutes = m;
            _seconds = s;

            // The flag is stored as given. Whether the countdown advances depends on the caller
            // invoking DecreaseTimer.
            _isRunning = startTimer;
        }

        #endregion Constructor

        #region Methods

        #region Timer for Auto ShutDown

        /// <summary>
        /// Resets the AutoShutDown-Timer.
        /// </summary>
        public void ResetTimer()
        {
            // Clears the time and marks the timer stopped. A DecreaseTimer call made after this
            // would fire StartAction at once, because all fields are zero.
            _hours = 0;
            _minutes = 0;
            _seconds = 0;
            _isRunning = false;
        }

        /// <summary>
        /// Sets the AutoShut Down timer.
        /// </summary>
        /// <param name="h">The hours.</param>
        /// <param name="m">The minutes.</param>
        /// <param name="s">The seconds.</param>
        public void SetTimer(int h, int m, int s)
        {
            _hours = h;
            _minutes = m;
            _seconds = s;
            _isRunning = true;
        }

        /// <summary>
        /// Sets the AutoShut Down timer to a time of the day.
        /// </summary>
        /// <param name="h">The hours.</param>
        /// <param name="m">The minutes.</param>
        /// <param name="s">The seconds.</param>
        public void SetHour(int h, int m, int s)
        {
            // Stores the same fields as SetTimer. Only TestTime treats them as hour and minute of
            // the day.
            _hours = h;
            _minutes = m;
            _seconds = s;
            _isRunning = true;
        }

        /// <summary>
        /// Determines if the Time of the Day is the same to the Timer -Time.
        /// </summary>
        public void TestTime()
        {
            DateTime JetztZeit = DateTime.Now;
            // Seconds are ignored, so the match holds for the whole minute. For example, 22:15
            // matches at 22:15:00 through 22:15:59, on every call made in that minute.
            if (_hours == JetztZeit.Hour && _minutes == JetztZeit.Minute)
            {
                StartAction();
            }

        }

        /// <summary>
        /// Decreases the AutoShutDown timer.
        /// </summary>
        public void DecreaseTimer()
        {
            // Borrows from the next larger unit when a unit is zero. For example, 1:00:00 becomes
            // 0:59:59 and 0:05:00 becomes 0:04:59. The action runs only once the value is already
            // 0:00:00, so the countdown lasts one step longer than the value set.
            if (_seconds == 0)
            {
                if (_minutes == 0)
                {
                    if (_hours == 0)
                    {
                        StartAction();
                    }
                    else
                    {
                        _hours -= 1;
                        _minutes = 59;
                        _seconds = 59;
                    }
                }

                else
                {
                    _minutes -= 1;
                    _seconds = 59;
                }
            }
            else
            {
                _seconds -= 1;
            }
        }
        
        /// <summary>
        /// Gets the timer.
        /// </summary>
        /// <returns>returns the timer.</returns>
        public string GetTimer()
        {
            //Create string for hours.
            string h;
            // Pads single-digit values with a leading zero, so 5 becomes "05". Longer values are
            // used unchanged, so 123 hours shows as "123".
            if (_hours.ToString().Length == 1)
            {
                h = "0" + _hours;
            }
            else
            {
                h = _hours.ToString();
            }

            //Create string for minutes.
            string m;
            if (_minutes.ToString().Length == 1)
            {
                m = "0" + _minutes;
            }
            else
            {
                m = _minutes.ToString();
            }

            //Create string for seconds.
            string s;
            if (_seconds.ToString().Length == 1)
            {
                s = "0" + _seconds;
            }
            else
            {
                s = _seconds.ToString();
            }

            return h + ":" + m + ":" + s;
        }
        #endregion Timer for Auto ShutDown

        #region Action

        /// <summary>
        /// Starts the selected action.
        /// </summary>
        private void StartAction()
        {
            // If the owner is not an AutoShutoDownMain, the cast yields null and this throws
            // NullReferenceException.
            switch ((_owner as AutoShutoDownMain).Action)
            {
                case Action.ShutDown:
                    // Shutdown and restart need the privilege token first; if it cannot be
                    // obtained, a SecurityException is thrown and no exit or action follows.
                    if (!Win32API.GetPrivilegeToken())
                    {
                        throw new System.Security.SecurityException();
                    }
                    // EWX_FORCE closes running programs without letting them prompt to save.
                    Win32API.ExitWindowsEx((uint)(Win32API.tagExitWindowsFlags.EWX_POWEROFF | Win32API.tagExitWindowsFlags.EWX_FORCE), 0);
                    break;

                case Action.Restart:
                    if (!Win32API.GetPrivilegeToken())
                    {
                        throw new System.Security.SecurityException();
                    }
                    Win32API.ExitWindowsEx((uint)(Win32API.tagExitWindowsFlags.EWX_REBOOT | Win32API.tagExitWindowsFlags.EWX_FORCE), 0);
                    break;

                case Action.StandBy:
                    // The first argument chooses hibernate (true) or standby (false).
                    Win32API.SetSuspendState(false, true, false);
                    break;

                case Action.Hibernate:
                    Win32API.SetSuspendState(true, true, false);
                    break;

                case Action.LogOff:
                    Win32API.ExitWindowsEx((uint)(Win32API.tagExitWindowsFlags.EWX_LOGOFF | Win32API.tagExitWindowsFlags.EWX_FORCE), 0);
                    break;
            }
            (_owner as AutoShutoDownMain).notifyIcon.Visible = false;
            // Runs after every recognised action, and also when the action matches no case.
            System.Windows.Forms.Application.Exit();
        }

        #endregion Action
        #endregion Methods

    }
}
