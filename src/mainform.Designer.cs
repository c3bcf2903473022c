using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace 超簡易ラーメンタイマー
{
    /// <summary>
    /// MainFormの宣言部分
    /// </summary>
    partial class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label showTime;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button RestartButton;
        private System.Windows.Forms.Button SettingButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Timer timer1; 

        // wavファイル関係
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.showTime = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.RestartButton = new System.Windows.Forms.Button();
            this.SettingButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            //
            // showTime
            //
            this.showTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.showTime.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.showTime.Location = new System.Drawing.Point(24, 8);
            this.showTime.Name = "showTime";
            this.showTime.Size = new System.Drawing.Size(256, 64);
            this.showTime.TabIndex = 0;
            this.showTime.Text = "0";
            //
            // startButton
            //
            this.startButton.Location = new System.Drawing.Point(8, 88);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(56, 24);
            this.startButton.TabIndex = 1;
            this.startButton.Text = "開始";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            //
            // RestartButton
            //
            this.RestartButton.Location = new System.Drawing.Point(80, 88);
            this.RestartButton.Name = "RestartButton";
            this.RestartButton.Size = new System.Drawing.Size(56, 24);
            this.RestartButton.TabIndex = 2;
            this.RestartButton.Text = "停止";
            this.RestartButton.Click += new System.EventHandler(this.RestartButton_Click);
            //
            // SettingButton
            //
            this.SettingButton.Location = new System.Drawing.Point(152, 88);
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.Size = new System.Drawing.Size(56, 24);
            this.SettingButton.TabIndex = 3;
            this.SettingButton.Text = "設定";
            this.SettingButton.Click += new System.EventHandler(this.SettingButton_Click);
            //
            // stopButton
            //
            this.stopButton.Location = new System.Drawing.Point(224, 88);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(72, 24);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "終了";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            //
            // timer1
            //
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer_Tick);
            // 
    		// axWindowsMediaPlayer1
    		// 
    		this.axWindowsMediaPlayer1.Enabled = true;
    		this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(8, 16);
    		this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
    		this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
    		this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(8, 8);
    		this.axWindowsMediaPlayer1.TabIndex = 5;
    		this.axWindowsMediaPlayer1.Visible = false;
            //
            // MainForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(304, 126);
    		this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.SettingButton);
            this.Controls.Add(this.RestartButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.showTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "超簡易ラーメンタイマー";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
