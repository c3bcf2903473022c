/*
 * Backs the modal settings dialog that edits the timer duration, the top-most flag and the alarm
 * file. The constructor fills the spinners, check boxes and path box from the shared XML file. The
 * check box and browse handlers keep the private fields in step with the controls. OK pushes the
 * values into the owning MainForm through its setters and then rewrites the file itself, while
 * Cancel just closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 超簡易ラーメンタイマー
{
    /// <summary>
    /// 設定
    /// </summary>
    public partial class SettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These mirror the check boxes through their CheckedChanged handlers, and SetXML and
        /// OKbutton_Click read these fields rather than the controls.
        /// </summary>
        private bool topCheck;    // 常に手前に表示するかどうか
        private bool alarmCheck; // アラームを鳴らすかどうか
        private string alarmName;  // アラーム音のファイルパス

        /// <summary>
        /// 初期化
        /// </summary>
        public SettingForm() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            LoadXML();   // XMLファイルの読み込み
        }

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// ファイル参照のパスを取得
        /// </summary>
        public string GetPath() {
            // ファイルのパスは実行ディレクトリ直下のsetting.xml
            return System.IO.Path.Combine(Application.StartupPath, "setting.xml");
        }

        /// <summary>
        /// ファイルを開くダイアログを表示
        /// </summary>
        private void openFile_Click(object sender, System.EventArgs e) {
            // With no previous choice the dialog proposes default.wav in the program folder. The
            // chosen path goes to both the text box and the field, though OK later takes the text
            // box value.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // どちらの場合も実行ファイルのディレクトリがデフォルトディレクトリの基準
            // ファイル名が無かったらデフォルトの名前を使用
            // 今までファイル名が入力されていたらそのファイルを表示
            if(alarmName == null){
                openFileDialog1.FileName = System.IO.Path.Combine(Application.StartupPath, "default.wav");
            } else {
                openFileDialog1.FileName = alarmName;
            }
            openFileDialog1.Filter =
                "音楽ファイル(*.mp3;*.wma;*.ogg;*.wav)|*.mp3;*.wma;*.ogg;*.wav";
            openFileDialog1.Title = "ファイルを開く";
            // Restores the process's current directory after the dialog closes, so browsing does
            // not change it.
            openFileDialog1.RestoreDirectory = true;

            if(openFileDialog1.ShowDialog() == DialogResult.OK) {
                filePath.Text = openFileDialog1.FileName;
                alarmName = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// XMLファイルを読み込む
        /// </summary>
        public void LoadXML() {
            string str = GetPath();    // ファイルパスを取得

            // The catch also covers out-of-range values. Assigning Value outside a spinner's range
            // (0 to 99 hours, 0 to 59 minutes and seconds) throws, and every control is then reset
            // to its default.
            try {
                XmlSerializer serializer = new XmlSerializer(typeof(SaveClass));
                SaveClass deSaObj;
                using(FileStream fileStream = new FileStream(str, FileMode.Open)) {
                    deSaObj = (SaveClass)serializer.Deserialize(fileStream);
                }

                // 変な値が混ざっていた場合は例外処理
                // 数値の大小比較が上手くDebug時点で取れなそうだったのでこのような処理にしました。
                hourSetting.Value = deSaObj.hour;
                minuteSetting.Value = deSaObj.minute;
                secondSetting.Value = deSaObj.second;

                topCheck = deSaObj.topCheck;
                // Only ever checks the box, since a new form starts unchecked. Checking it also
                // fires activeCheckBox_CheckedChanged, which sets the same field.
                if(topCheck == true) {     // 常に手前に表示するかどうか
                    activeCheckBox.CheckState = CheckState.Checked;
                }
                alarmCheck = deSaObj.alarmCheck;
                if (alarmCheck == true) {  // アラームを鳴らすかどうか
                    alarmCheckBox.CheckState = CheckState.Checked;
                }
                alarmName = deSaObj.alarmName;
                // A null path shows as an empty text box.
                filePath.Text = alarmName;
                
            } catch {
                // XMLファイルの読み込みを失敗したらデフォルトの値
                hourSetting.Value = 0;
                minuteSetting.Value = 0;
                secondSetting.Value = 0;
                alarmName = null;
                filePath.Text = null;
                activeCheckBox.CheckState = CheckState.Unchecked;
                alarmCheckBox.CheckState = CheckState.Unchecked;
            }
        }
        
        public void SetXML() {
            string str = GetPath();    // ファイルパスを取得

            // セーブするためのクラスを作る
            SaveClass saObj = new SaveClass();
            saObj.hour = Convert.ToInt32(hourSetting.Value);
            saObj.minute = Convert.ToInt32(minuteSetting.Value);
            saObj.second = Convert.ToInt32(secondSetting.Value);
            // Recomputed from the spinners, so the stored total matches the stored parts; for
            // example, 1, 30, 0 gives 5400.
            saObj.time = ((saObj.hour * 3600) + (saObj.minute * 60) + saObj.second);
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
        }

        /// <summary>
        /// OKボタンを押したときの処理
        /// </summary>
        private void OKbutton_Click(object sender, System.EventArgs e) {
            // The text box wins over any browse result, so a typed or emptied path is what gets
            // saved. An empty box yields an empty string, not null.
            alarmName = filePath.Text;

            // Ownerを参照してMainFormの値を設定する
            ((MainForm)this.Owner).SetTime(Convert.ToInt32(hourSetting.Value),
                                           Convert.ToInt32(minuteSetting.Value),
                                           Convert.ToInt32(secondSetting.Value));
            ((MainForm)this.Owner).SetTop(topCheck);
            ((MainForm)this.Owner).SetAlarm(alarmCheck);
            ((MainForm)this.Owner).SetAlarmName(alarmName);
            // Must run after the setters. MainForm.SetTime wrote the file before the top-most and
            // alarm setters ran, so this write is the one that stores the new flags and path.
            SetXML();
            // Closing ends ShowDialog in MainForm, which then disposes this form.
            this.Close();
        }
        
        /// <summary>
        /// キャンセルボタンを押したときの処理
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// 「常に手前に表示する」チェックボックスを操作したときの処理
        /// </summary>
        private void activeCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // Both check box handlers only record state; nothing reaches MainForm or the file
            // until OK.
            if(activeCheckBox.CheckState == CheckState.Checked) {
                topCheck = true;
            } else {
                topCheck = false;
            }
        }

        /// <summary>
        /// 「アラーム音を鳴らす」チェックボックスを操作したときの処理
        /// </summary>
        private void alarmCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            if (alarmCheckBox.CheckState == CheckState.Checked) {
                alarmCheck = true;
            } else {
                alarmCheck = false;
            }
        }
    }
}
