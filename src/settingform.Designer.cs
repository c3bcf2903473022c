using System;
using System.Windows.Forms;

namespace 超簡易ラーメンタイマー
{
    partial class SettingForm : System.Windows.Forms.Form {
        private System.Windows.Forms.GroupBox timerSettingGroupBox;
        public System.Windows.Forms.NumericUpDown hourSetting;
        public System.Windows.Forms.NumericUpDown minuteSetting;
        public System.Windows.Forms.NumericUpDown secondSetting;
        private System.Windows.Forms.GroupBox AlarmGroupBox;
        private System.Windows.Forms.TextBox filePath;
        private System.Windows.Forms.Button openFile;
        private System.Windows.Forms.CheckBox alarmCheckBox;
        private System.Windows.Forms.GroupBox windowGroupBox;
        private System.Windows.Forms.CheckBox activeCheckBox;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label secondsLabel;
        private System.Windows.Forms.Label minutesLabel;
        private System.Windows.Forms.Label hoursLabel;
        private System.ComponentModel.Container components = null;

        private void InitializeComponent() {
            this.timerSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.secondsLabel = new System.Windows.Forms.Label();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.hoursLabel = new System.Windows.Forms.Label();
            this.secondSetting = new System.Windows.Forms.NumericUpDown();
            this.minuteSetting = new System.Windows.Forms.NumericUpDown();
            this.hourSetting = new System.Windows.Forms.NumericUpDown();
            this.AlarmGroupBox = new System.Windows.Forms.GroupBox();
            this.openFile = new System.Windows.Forms.Button();
            this.filePath = new System.Windows.Forms.TextBox();
            this.alarmCheckBox = new System.Windows.Forms.CheckBox();
            this.windowGroupBox = new System.Windows.Forms.GroupBox();
            this.activeCheckBox = new System.Windows.Forms.CheckBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.timerSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourSetting)).BeginInit();
            this.AlarmGroupBox.SuspendLayout();
            this.windowGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerSettingGroupBox
            // 
            this.timerSettingGroupBox.Controls.Add(this.secondsLabel);
            this.timerSettingGroupBox.Controls.Add(this.minutesLabel);
            this.timerSettingGroupBox.Controls.Add(this.hoursLabel);
            this.timerSettingGroupBox.Controls.Add(this.secondSetting);
            this.timerSettingGroupBox.Controls.Add(this.minuteSetting);
            this.timerSettingGroupBox.Controls.Add(this.hourSetting);
            this.timerSettingGroupBox.Location = new System.Drawing.Point(8, 16);
            this.timerSettingGroupBox.Name = "timerSettingGroupBox";
            this.timerSettingGroupBox.Size = new System.Drawing.Size(272, 64);
            this.timerSettingGroupBox.TabIndex = 0;
            this.timerSettingGroupBox.TabStop = false;
            this.timerSettingGroupBox.Text = "タイマー設定";
            // 
            // secondsLabel
            // 
            this.secondsLabel.Location = new System.Drawing.Point(248, 24);
            this.secondsLabel.Name = "secondsLabel";
            this.secondsLabel.Size = new System.Drawing.Size(16, 16);
            this.secondsLabel.TabIndex = 5;
            this.secondsLabel.Text = "秒";
            // 
            // minutesLabel
            // 
            this.minutesLabel.Location = new System.Drawing.Point(168, 24);
            this.minutesLabel.Name = "minutesLabel";
            this.minutesLabel.Size = new System.Drawing.Size(16, 16);
            this.minutesLabel.TabIndex = 4;
            this.minutesLabel.Text = "分";
            // 
            // hoursLabel
            // 
            this.hoursLabel.Location = new System.Drawing.Point(72, 24);
            this.hoursLabel.Name = "hoursLabel";
            this.hoursLabel.Size = new System.Drawing.Size(32, 16);
            this.hoursLabel.TabIndex = 3;
            this.hoursLabel.Text = "時間";
            // 
            // secondSetting
            // 
            this.secondSetting.Location = new System.Drawing.Point(192, 24);
            this.secondSetting.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.secondSetting.Name = "secondSetting";
            this.secondSetting.Size = new System.Drawing.Size(56, 19);
            this.secondSetting.TabIndex = 2;
            // 
            // minuteSetting
            // 
            this.minuteSetting.Location = new System.Drawing.Point(108, 23);
            this.minuteSetting.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minuteSetting.Name = "minuteSetting";
            this.minuteSetting.Size = new System.Drawing.Size(56, 19);
            this.minuteSetting.TabIndex = 1;
            // 
            // hourSetting
            // 
            this.hourSetting.Location = new System.Drawing.Point(16, 24);
            this.hourSetting.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.hourSetting.Name = "hourSetting";
            this.hourSetting.Size = new System.Drawing.Size(56, 19);
            this.hourSetting.TabIndex = 0;
            // 
            // AlarmGroupBox
            // 
            this.AlarmGroupBox.Controls.Add(this.openFile);
            this.AlarmGroupBox.Controls.Add(this.filePath);
            this.AlarmGroupBox.Controls.Add(this.alarmCheckBox);
            this.AlarmGroupBox.Location = new System.Drawing.Point(8, 96);
            this.AlarmGroupBox.Name = "AlarmGroupBox";
            this.AlarmGroupBox.Size = new System.Drawing.Size(272, 96);
            this.AlarmGroupBox.TabIndex = 1;
            this.AlarmGroupBox.TabStop = false;
            this.AlarmGroupBox.Text = "アラーム音の設定";
            // 
            // openFile
            // 
            this.openFile.Location = new System.Drawing.Point(224, 56);
            this.openFile.Name = "openFile";
            this.openFile.Size = new System.Drawing.Size(40, 24);
            this.openFile.TabIndex = 3;
            this.openFile.Text = "参照";
            this.openFile.Click += new System.EventHandler(this.openFile_Click);
            // 
            // filePath
            // 
            this.filePath.Location = new System.Drawing.Point(16, 56);
            this.filePath.Name = "filePath";
            this.filePath.Size = new System.Drawing.Size(200, 19);
            this.filePath.TabIndex = 2;
            this.filePath.Text = "";
            // 
            // alarmCheckBox
            // 
            this.alarmCheckBox.Location = new System.Drawing.Point(16, 16);
            this.alarmCheckBox.Name = "alarmCheckBox";
            this.alarmCheckBox.Size = new System.Drawing.Size(120, 16);
            this.alarmCheckBox.TabIndex = 0;
            this.alarmCheckBox.Text = "アラーム音を鳴らす";
            this.alarmCheckBox.CheckedChanged += new System.EventHandler(this.alarmCheckBox_CheckedChanged);
            // 
            // windowGroupBox
            // 
            this.windowGroupBox.Controls.Add(this.activeCheckBox);
            this.windowGroupBox.Location = new System.Drawing.Point(8, 208);
            this.windowGroupBox.Name = "windowGroupBox";
            this.windowGroupBox.Size = new System.Drawing.Size(272, 64);
            this.windowGroupBox.TabIndex = 2;
            this.windowGroupBox.TabStop = false;
            this.windowGroupBox.Text = "ウインドウ";
            // 
            // activeCheckBox
            // 
            this.activeCheckBox.Location = new System.Drawing.Point(48, 24);
            this.activeCheckBox.Name = "activeCheckBox";
            this.activeCheckBox.Size = new System.Drawing.Size(168, 16);
            this.activeCheckBox.TabIndex = 0;
            this.activeCheckBox.Text = "常に手前に表示する";
            this.activeCheckBox.CheckedChanged += new System.EventHandler(this.activeCheckBox_CheckedChanged);
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(80, 288);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(80, 24);
            this.OKbutton.TabIndex = 3;
            this.OKbutton.Text = "OK";
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(184, 288);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 24);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(292, 326);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.windowGroupBox);
            this.Controls.Add(this.AlarmGroupBox);
            this.Controls.Add(this.timerSettingGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SettingForm";
            this.Text = "設定";
            this.timerSettingGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourSetting)).EndInit();
            this.AlarmGroupBox.ResumeLayout(false);
            this.windowGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
