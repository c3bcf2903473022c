/*
 * Runs a countdown timer window whose duration and options persist in an XML file beside the
 * executable. The constructor restores the fields from that file through LoadXML, and the settings
 * dialog pushes new values back through SetTime, SetTop, SetAlarm and SetAlarmName, with SetTime
 * also rewriting the file. Start copies the stored total into nowTime. Each one-second Tick then
 * advances secTime until it reaches nowTime, optionally plays the alarm file, and shows a
 * completion box. ShowNowTime renders any second count as HH:MM:SS and is shared by startup,
 * saving, starting and ticking.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Xml.Serialization;

namespace 超簡易ラーメンタイマー
{
    /// <summary>
    /// メインフォームの処理
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Total duration in seconds. SetTime keeps it equal to hour*3600 + minute*60 + second, but
        /// LoadXML takes the stored value from the file as is.
        /// </summary>
        private int time;  // 秒単位に変換した時間
        private int hour;  // 時間指定
        private int minute;  // 分指定
        private int second;  // 秒指定
        /// <summary>
        /// Counts handled ticks since the last start. It never exceeds nowTime because timer_Tick
        /// only increments it while it is below nowTime.
        /// </summary>
        private int secTime;   // 経過時間
        /// <summary>
        /// Snapshot of time taken at start, so remaining seconds are nowTime - secTime. Changing
        /// settings during a run therefore does not alter the running countdown.
        /// </summary>
        private int nowTime;   // 残り時間
        /// <summary>
        /// Set when Start is pressed and cleared only after the completion box is acknowledged.
        /// While it is set, SetXML leaves the on-screen countdown alone instead of showing the new
        /// duration.
        /// </summary>
        private bool defaultTimeFlag;  // デフォルト時間かどうか

        private bool topCheck;    // 常に手前に表示するかどうか
        private bool alarmCheck; // アラームを鳴らすかどうか
        private string alarmName;  // アラーム音のファイルパス

        /// <summary>
        /// 初期化
        /// </summary>
        public MainForm() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Runs after InitializeComponent so the restored values are applied to controls that
            // already exist. The ShowNowTime call below then displays the restored total.
            LoadXML();   // XMLファイルの読み込み
            
            // 画面に表示する文字の初期化（見た目を時間を表すように初期化する）
            ShowNowTime(time);
        }

        /// <summary>
        /// メインループ
        /// </summary>
        [STAThread]
        static void Main() {
            // STAThread is required for Windows Forms and the hosted Windows Media Player ActiveX
            // control. Run returns when the form closes or Application.Exit is called.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 設定した時、分、秒をMainFormに送る
        /// </summary>
        public void SetTime(int hourValue, int minuteValue, int secondValue) {
            // Example: 0, 3, 0 gives 180 seconds; 99, 59, 59, the largest the settings spinners
            // allow, gives 359999.
            time = (hourValue * 3600) + (minuteValue * 60) + secondValue;
            hour = hourValue;
            minute = minuteValue;
            second = secondValue;
            // Writes the file immediately, while the top-most and alarm fields still hold their
            // previous values. The settings dialog saves again afterwards with the new ones.
            SetXML();
        }

        /// <summary>
        /// 常に手前に表示するかどうかを設定
        /// </summary>
        public void SetTop(bool tCheck) {
            topCheck = tCheck;
            // Applies at once. LoadXML calls it too, so a saved value replaces the designer default
            // of TopMost = true at start.
            this.TopMost = topCheck;
        }

        /// <summary>
        /// アラームを鳴らすかどうかを設定
        /// </summary>
        public void SetAlarm(bool aCheck) {
            alarmCheck = aCheck;
        }

        /// <summary>
        /// ファイル参照のパスを取得
        /// </summary>
        public string GetPath() {
            // ファイルのパスは実行ディレクトリ直下のsetting.xml
            return System.IO.Path.Combine(Application.StartupPath, "setting.xml");
        }

        /// <summary>
        /// アラーム音のファイルパスを設定
        /// </summary>
        public void SetAlarmName(string aName) {
            alarmName = aName;
        }

        /// <summary>
        /// XMLファイルを読み込む
        /// </summary>
        public void LoadXML() {
            string str = GetPath();    // ファイルパスを取得

            try {
                XmlSerializer serializer = new XmlSerializer(typeof(SaveClass));
                SaveClass deSaObj;
                // FileMode.Open throws when the file does not exist, so a first run falls into the
                // catch defaults, as does malformed XML.
                using(FileStream fileStream = new FileStream(str, FileMode.Open)) {
                    deSaObj = (SaveClass)serializer.Deserialize(fileStream);
                }

                time = deSaObj.time;
                hour = deSaObj.hour;
                minute = deSaObj.minute;
                second = deSaObj.second;
                SetTop(deSaObj.topCheck);
                alarmCheck = deSaObj.alarmCheck;
                alarmName = deSaObj.alarmName;
                
            } catch {
                // XMLファイルの読み込みを失敗したらデフォルトの値
                time = 0;
                hour = 0;
                minute = 0;
                second = 0;
                // Only the field is cleared on this path. SetTop is not called, so TopMost keeps
                // the designer value.
                topCheck = false;
                alarmCheck = false;
                alarmName = null;
            }
        }
        
        public void SetXML() {
            string str = GetPath();    // ファイルパスを取得

            // セーブするためのクラスを作る
            SaveClass saObj = new SaveClass();
            saObj.hour = hour;
            saObj.minute = minute;
            saObj.second = second;
            saObj.time = time;
            saObj.topCheck = topCheck;
            saObj.alarmCheck = alarmCheck;
            saObj.alarmName = alarmName;

            //XmlSerializerオブジェクトを作成
            XmlSerializer serializer = new XmlSerializer(typeof(SaveClass));

            //書き込むファイルを開く
            FileStream fileStream = new FileStream(str, FileMode.Create);

            //シリアル化し、XMLファイルに保存する。
            serializer.Serialize(fileStream, saObj);
            fileStream.Close();    //閉じる

            // デフォルトの時間を表示している場合だけ画面に表示されていた時間を更新
            if(defaultTimeFlag == false) {
                ShowNowTime(time);
            }
        }

        /// <summary>
        /// 停止ボタン
        /// </summary>
        private void RestartButton_Click(object sender, System.EventArgs e) {
            // The button caption doubles as the paused/running state, so the texts compared and
            // set here must match those used in startButton_Click and the designer.
            if(RestartButton.Text == "停止") {
                RestartButton.Text = "再開";
                timer1.Stop();
            } else {
                RestartButton.Text = "停止";

                // startにて経過時間より総残り時間が多かった場合
                if((nowTime - secTime) > 0) {
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void stopButton_Click(object sender, System.EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// 設定ボタン
        /// </summary>
        private void SettingButton_Click(object sender, System.EventArgs e) {
            // ShowDialog(this) makes this form the dialog's Owner, which OKbutton_Click casts back
            // to MainForm. Dispose follows because closing a modal form does not dispose it.
            SettingForm setobj = new SettingForm();
            setobj.ShowDialog(this);
            setobj.Dispose();
        }

        /// <summary>
        /// 画面に時間をあらわす文字を表示する処理
        /// </summary>
        public void ShowNowTime(int nTime) {
            int hourCalc;
            int minuteCalc;
            int secondCalc;
            string nowTimeString = null;
            
            // Example: 3725 gives 1 hour, then 3725 % 3600 = 125 gives 2 minutes, and 3725 % 60 =
            // 5 seconds, shown as 01:02:05. Hours above 99 print with three digits.
            hourCalc = nTime / 3600;
            if(hourCalc < 10) {
                nowTimeString = "0";
            }
            nowTimeString += Convert.ToString(hourCalc);
            nowTimeString += ":";
            
            minuteCalc = nTime % 3600;
            minuteCalc /= 60;
            if(minuteCalc < 10) {
                nowTimeString += "0";
            }
            nowTimeString += Convert.ToString(minuteCalc);
            nowTimeString += ":";

            secondCalc = nTime % 60;
            if(secondCalc < 10) {
                nowTimeString += "0";
            }
            nowTimeString += Convert.ToString(secondCalc);
            
            showTime.Text = nowTimeString;

        }

        /// <summary>
        /// 開始ボタン
        /// </summary>
        private void startButton_Click(object sender, System.EventArgs e) {
            // Set before the zero check, so it stays set even when a zero duration returns early.
            defaultTimeFlag = true;
            
            RestartButton.Text = "停止";
            nowTime = time;   // 総秒数を格納
            ShowNowTime(nowTime);

            // タイマーが０秒指定だった場合処理を終了
            if(nowTime == 0) {
                return;
            }
            // Resetting elapsed time here means Start always begins a fresh countdown, even after
            // a pause.
            secTime = 0;
            timer1.Start();
        }

        /// <summary>
        /// 1秒ごとに呼ばれるタイマーの処理
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e) {
            // The timer interval is 1000 ms, and elapsed time is the number of ticks handled, not
            // a clock reading.
            if(secTime < nowTime) {
                secTime++;
            }
            ShowNowTime(nowTime - secTime);
            
            // Remaining time has reached zero; for example, with nowTime 180 this branch runs on
            // the 180th tick.
            if(secTime >= nowTime) {
                if(alarmCheck == true) {
                    try {
                        // With autoStart off, assigning URL does not begin playback by itself, so
                        // play() is the single start point.
                        axWindowsMediaPlayer1.settings.autoStart = false;
                        axWindowsMediaPlayer1.URL = alarmName;
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    } catch {
                        // Turns the alarm off in memory only, so later runs stay silent until the
                        // settings dialog sets it again. The file is not changed.
                        alarmCheck = false;
                    }
                }

                // Stopping before the modal box keeps further ticks from firing while it is open.
                timer1.Stop();
                Activate();

                DialogResult result = MessageBox.Show("ラーメンが完成しました",
                     "終了", MessageBoxButtons.OK);
                // Stops the alarm sound and clears the run flag so the next SetXML refreshes the
                // display.
                if(result == DialogResult.OK){
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                    defaultTimeFlag = false;
                }
            }
        }
        
    }
    
    /// <summary>
    /// 保存する値を持つクラス
    /// </summary>
    public class SaveClass {
        /// <summary>
        /// XmlSerializer writes each public field as an element named after it, so renaming a field
        /// changes the file format and old values would no longer map back. The time field
        /// duplicates the parts: MainForm reads it directly, while SettingForm rebuilds the
        /// spinners from hour, minute and second.
        /// </summary>
        public int time;   // 全体の秒数
        public int hour;
        public int minute;
        public int second;
        public bool topCheck;
        public bool alarmCheck;
        public string alarmName;
    }
}
