namespace NorraTra.Applications.AutoShutDown
{
    partial class AutoShutoDownMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxAction = new System.Windows.Forms.GroupBox();
            this.radioButtonShutDown = new System.Windows.Forms.RadioButton();
            this.radioButtonRestart = new System.Windows.Forms.RadioButton();
            this.radioButtonStandBy = new System.Windows.Forms.RadioButton();
            this.radioButtonHibernate = new System.Windows.Forms.RadioButton();
            this.radioButtonLogOff = new System.Windows.Forms.RadioButton();
            this.groupBoxOption = new System.Windows.Forms.GroupBox();
            this.radioButtonAt = new System.Windows.Forms.RadioButton();
            this.radioButtonAfter = new System.Windows.Forms.RadioButton();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.numericUpDownHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelTimer = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            // 
            // groupBoxAction
            // 
            this.groupBoxAction.Controls.Add(this.radioButtonShutDown);
            this.groupBoxAction.Controls.Add(this.radioButtonRestart);
            this.groupBoxAction.Controls.Add(this.radioButtonStandBy);
            this.groupBoxAction.Controls.Add(this.radioButtonHibernate);
            this.groupBoxAction.Controls.Add(this.radioButtonLogOff);
            this.groupBoxAction.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAction.Size = new System.Drawing.Size(130, 146);
            this.groupBoxAction.Text = "Action";
            // 
            // radioButtonShutDown
            // 
            this.radioButtonShutDown.Location = new System.Drawing.Point(6, 19);
            this.radioButtonShutDown.Text = "Shut down";
            // 
            // radioButtonRestart
            // 
            this.radioButtonRestart.Location = new System.Drawing.Point(6, 43);
            this.radioButtonRestart.Text = "Restart";
            // 
            // radioButtonStandBy
            // 
            this.radioButtonStandBy.Location = new System.Drawing.Point(6, 67);
            this.radioButtonStandBy.Text = "Stand by";
            // 
            // radioButtonHibernate
            // 
            this.radioButtonHibernate.Location = new System.Drawing.Point(6, 91);
            this.radioButtonHibernate.Text = "Hibernate";
            // 
            // radioButtonLogOff
            // 
            this.radioButtonLogOff.Location = new System.Drawing.Point(6, 115);
            this.radioButtonLogOff.Text = "Log off";
            // 
            // groupBoxOption
            // 
            this.groupBoxOption.Controls.Add(this.radioButtonAt);
            this.groupBoxOption.Controls.Add(this.radioButtonAfter);
            this.groupBoxOption.Location = new System.Drawing.Point(148, 12);
            this.groupBoxOption.Size = new System.Drawing.Size(130, 72);
            this.groupBoxOption.Text = "When";
            // 
            // radioButtonAt
            // 
            this.radioButtonAt.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAt.Text = "At (clock time)";
            // 
            // radioButtonAfter
            // 
            this.radioButtonAfter.Location = new System.Drawing.Point(6, 43);
            this.radioButtonAfter.Text = "After (delay)";
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.numericUpDownHours);
            this.groupBoxTime.Controls.Add(this.numericUpDownMinutes);
            this.groupBoxTime.Controls.Add(this.numericUpDownSeconds);
            this.groupBoxTime.Location = new System.Drawing.Point(148, 90);
            this.groupBoxTime.Size = new System.Drawing.Size(130, 68);
            this.groupBoxTime.Text = "h : min : s";
            // 
            // numericUpDownHours
            // 
            this.numericUpDownHours.Location = new System.Drawing.Point(6, 26);
            this.numericUpDownHours.Size = new System.Drawing.Size(38, 20);
            // 
            // numericUpDownMinutes
            // 
            this.numericUpDownMinutes.Location = new System.Drawing.Point(46, 26);
            this.numericUpDownMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownMinutes.Size = new System.Drawing.Size(38, 20);
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Location = new System.Drawing.Point(86, 26);
            this.numericUpDownSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownSeconds.Size = new System.Drawing.Size(38, 20);
            // 
            // labelTimer
            // 
            this.labelTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.labelTimer.Location = new System.Drawing.Point(12, 164);
            this.labelTimer.Size = new System.Drawing.Size(266, 36);
            this.labelTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 206);
            this.buttonStart.Size = new System.Drawing.Size(130, 28);
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(148, 206);
            this.buttonStop.Size = new System.Drawing.Size(130, 28);
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Visible = true;
            // 
            // AutoShutoDownMain
            // 
            this.ClientSize = new System.Drawing.Size(290, 246);
            this.Controls.Add(this.groupBoxAction);
            this.Controls.Add(this.groupBoxOption);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.labelTimer);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonStop);
            this.Text = "AutoShutDown";
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAction;
        internal System.Windows.Forms.RadioButton radioButtonShutDown;
        internal System.Windows.Forms.RadioButton radioButtonRestart;
        internal System.Windows.Forms.RadioButton radioButtonStandBy;
        internal System.Windows.Forms.RadioButton radioButtonHibernate;
        internal System.Windows.Forms.RadioButton radioButtonLogOff;
        private System.Windows.Forms.GroupBox groupBoxOption;
        internal System.Windows.Forms.RadioButton radioButtonAt;
        internal System.Windows.Forms.RadioButton radioButtonAfter;
        private System.Windows.Forms.GroupBox groupBoxTime;
        internal System.Windows.Forms.NumericUpDown numericUpDownHours;
        internal System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        internal System.Windows.Forms.NumericUpDown numericUpDownSeconds;
        internal System.Windows.Forms.Label labelTimer;
        internal System.Windows.Forms.Button buttonStart;
        internal System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Timer timer;
        internal System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
