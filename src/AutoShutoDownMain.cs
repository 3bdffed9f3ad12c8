using System.Windows.Forms;
using NorraTra.Applications.AutoShutDown.Classes;

namespace NorraTra.Applications.AutoShutDown
{
    /// <summary>
    /// The main window: the user picks the action and when, and its clock runs the timer.
    /// </summary>
    public partial class AutoShutoDownMain : Form
    {
        #region Field

        // The timer, with this form as its owner.
        private AutoShutDownTimer _autoShutDownTimer;

        #endregion Field

        #region Property

        /// <summary>
        /// Gets the checked action, or 0 when none is checked.
        /// </summary>
        public Action Action
        {
            get { return (Action)CheckedNumber(radioButtonShutDown, radioButtonRestart, radioButtonStandBy, radioButtonHibernate, radioButtonLogOff); }
        }

        /// <summary>
        /// Gets the checked option, or 0 when none is checked.
        /// </summary>
        public Option Option
        {
            get { return (Option)CheckedNumber(radioButtonAt, radioButtonAfter); }
        }

        #endregion Property

        #region Constructor

        public AutoShutoDownMain()
        {
            InitializeComponent();
            notifyIcon.Icon = Icon;
            notifyIcon.Text = Text;
            _autoShutDownTimer = new AutoShutDownTimer(0, 0, 0, false, this);
            labelTimer.Text = _autoShutDownTimer.GetTimer();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Gets the number of the checked button, counted from 1 in the given order, or 0 when
        /// none is checked; the buttons stand in the order of the enum's values.
        /// </summary>
        private static int CheckedNumber(params RadioButton[] radioButtons)
        {
            return System.Array.FindIndex(radioButtons, radioButton => radioButton.Checked) + 1;
        }

        private void buttonStart_Click(object sender, System.EventArgs e)
        {
            int h = (int)numericUpDownHours.Value;
            int m = (int)numericUpDownMinutes.Value;
            int s = (int)numericUpDownSeconds.Value;
            switch (Option)
            {
                case Option.After:
                    _autoShutDownTimer.SetTimer(h, m, s);
                    break;

                case Option.At:
                    _autoShutDownTimer.SetHour(h, m, s);
                    break;
            }
        }

        private void buttonStop_Click(object sender, System.EventArgs e)
        {
            _autoShutDownTimer.ResetTimer();
            labelTimer.Text = _autoShutDownTimer.GetTimer();
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            if (_autoShutDownTimer.IsRunning)
            {
                switch (Option)
                {
                    case Option.After:
                        _autoShutDownTimer.DecreaseTimer();
                        break;

                    case Option.At:
                        _autoShutDownTimer.TestTime();
                        break;
                }
                labelTimer.Text = _autoShutDownTimer.GetTimer();
            }
        }

        #endregion Methods
    }
}
