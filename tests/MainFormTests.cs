/*
 * Tests MainForm and SettingForm through their controls: they click buttons found by name and read
 * the text of the showTime control, while SettingFile puts a chosen setting.xml in place before
 * each form is built. Countdown and Tick reach the form's private timer1 by reflection, so a
 * countdown step can be forced at once instead of waited for. Modal dialogs block the click that
 * opens them, so WhenOpen is armed before that click and answers the dialog from a timer tick
 * inside the dialog's own message loop. Parallel runs are off because every test shares one
 * setting.xml path, Console.Out and Application.OpenForms.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 超簡易ラーメンタイマー.Tests
{
    public class MainFormTests
    {
        private static MainForm Open() {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// The form writes the time as hours, minutes and seconds with colons, so 3723 seconds
        /// reads "01:02:03".
        /// </summary>
        private static string Shown(MainForm form) {
            return form.Controls["showTime"].Text;
        }

        /// <summary>
        /// Passing true makes Find search nested containers too; if no control has that name, [0]
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static void Click(Form form, string name) {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        /// <summary>
        /// If MainForm has no private instance field named timer1, GetField returns null and the
        /// GetValue call throws.
        /// </summary>
        private static Timer Countdown(MainForm form) {
            return (Timer)typeof(MainForm)
                .GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// OnTick raises the timer's Tick handlers at once on this thread, so one countdown step
        /// runs without waiting for the interval.
        /// </summary>
        private static void Tick(MainForm form) {
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Countdown(form), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs answer on the next form titled title once it is open, from a WinForms timer, so
        /// that a modal dialog can be worked while the code under test waits for it.
        /// </summary>
        private static void WhenOpen(string title, Action<Form> answer) {
            // The poll runs on this thread's message loop, which a modal ShowDialog keeps pumping,
            // so its ticks still arrive while the caller is blocked.
            Timer poll = new Timer { Interval = 50 };
            poll.Tick += delegate {
                foreach(Form open in Application.OpenForms) {
                    if(open.Text == title && open.Visible) {
                        // Disposing first stops the poll, so answer runs once. Returning leaves
                        // the loop before the closed dialog is taken out of OpenForms, which is
                        // being enumerated.
                        poll.Dispose();
                        answer(open);
                        return;
                    }
                }
            };
            poll.Start();
        }

        [Fact]
        public void StartShowsSavedTimeOrZero() {
            using(SettingFile file = new SettingFile()) {
                using(MainForm form = new MainForm()) {
                    Assert.Equal("00:00:00", Shown(form));
                }
                // 3723 is 1·3600 + 2·60 + 3, so the total and the separate fields agree, whichever
                // of them the form reads.
                file.Write(new SaveClass { time = 3723, hour = 1, minute = 2, second = 3 });
                using(MainForm form = new MainForm()) {
                    Assert.Equal("01:02:03", Shown(form));
                }
            }
        }

        [Fact]
        public void StartCountsDownEachSecondAndNotFromZero() {
            using(SettingFile file = new SettingFile()) {
                using(MainForm form = Open()) {
                    Click(form, "startButton");
                    // With no saved time, Start must leave the countdown off.
                    Assert.False(Countdown(form).Enabled);
                }
                file.Write(new SaveClass { time = 2, second = 2 });
                using(MainForm form = Open()) {
                    Click(form, "startButton");
                    Assert.Equal("00:00:02", Shown(form));
                    // DoEvents pumps messages so the real one-second ticks reach the form. The
                    // 3-second limit stops the loop if no tick ever comes, and the final assert
                    // fails in that case.
                    DateTime end = DateTime.Now.AddSeconds(3);
                    while(Shown(form) == "00:00:02" && DateTime.Now < end) {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.Equal("00:00:01", Shown(form));
                }
            }
        }

        [Fact]
        public void PauseStopsAndResumeGoesOnOnlyWhileTimeIsLeft() {
            using(SettingFile file = new SettingFile()) {
                using(MainForm form = Open()) {
                    // Even with nothing running, the button text still toggles between "停止" and
                    // "再開", but the timer must stay off.
                    Click(form, "RestartButton");
                    Assert.Equal("再開", form.Controls["RestartButton"].Text);
                    Click(form, "RestartButton");
                    Assert.Equal("停止", form.Controls["RestartButton"].Text);
                    Assert.False(Countdown(form).Enabled);
                }
                file.Write(new SaveClass { time = 5, second = 5 });
                using(MainForm form = Open()) {
                    Click(form, "startButton");
                    Click(form, "RestartButton");
                    Assert.Equal("再開", form.Controls["RestartButton"].Text);
                    Assert.False(Countdown(form).Enabled);
                    // With 5 seconds left, resuming must turn the countdown back on.
                    Click(form, "RestartButton");
                    Assert.Equal("停止", form.Controls["RestartButton"].Text);
                    Assert.True(Countdown(form).Enabled);
                }
            }
        }

        /// <summary>
        /// Starts a one-second countdown, ticks it to zero and answers the finish message; returns
        /// the message and what the player wrote.
        /// </summary>
        private static string Finish(MainForm form, out string played) {
            string message = null;
            // Mono's message box draws its text itself and keeps it in this field.
            WhenOpen("終了", box => {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.AcceptButton.PerformClick();
            });
            // The player's play writes the alarm path to standard output, so output captures it.
            // The finally block puts the console back even if the click or tick throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try {
                Click(form, "startButton");
                // A start click sets up a 1-second countdown, and one forced tick takes it to
                // zero. The finish message opens during this call and WhenOpen closes it.
                Tick(form);
            } finally {
                Console.SetOut(console);
            }
            played = output.ToString();
            return message;
        }

        [Fact]
        public void FinishStopsShowsMessageAndPlaysAlarm() {
            using(SettingFile file = new SettingFile()) {
                // GetTempFileName creates an empty file that really exists, so the player's
                // File.OpenRead succeeds and play writes the path.
                string alarm = Path.GetTempFileName();
                file.Write(new SaveClass { time = 1, second = 1, alarmCheck = true, alarmName = alarm });
                using(MainForm form = Open()) {
                    string played;
                    Assert.Equal("ラーメンが完成しました", Finish(form, out played));
                    Assert.Equal("00:00:00", Shown(form));
                    Assert.False(Countdown(form).Enabled);
                    Assert.Contains(alarm, played);
                }
                File.Delete(alarm);
            }
        }

        [Fact]
        public void AlarmThatCannotPlayIsTurnedOff() {
            using(SettingFile file = new SettingFile()) {
                // A fresh Guid name points at a file that does not exist, so the first play
                // attempt throws inside the form.
                string alarm = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
                file.Write(new SaveClass { time = 1, second = 1, alarmCheck = true, alarmName = alarm });
                using(MainForm form = Open()) {
                    string played;
                    Finish(form, out played);
                    Assert.DoesNotContain(alarm, played);
                    // Once the file exists, a second finish must still not play it. That shows the
                    // first failure turned the alarm off for this form, not just for one finish.
                    File.WriteAllText(alarm, "");
                    Finish(form, out played);
                    Assert.DoesNotContain(alarm, played);
                }
                File.Delete(alarm);
            }
        }

        [Fact]
        public void SettingsOkHandsOnAndSavesCancelWritesNothing() {
            using(SettingFile file = new SettingFile()) {
                file.Write(new SaveClass { time = 3723, hour = 1, minute = 2, second = 3, alarmCheck = true, alarmName = "a.wav" });
                using(MainForm form = Open()) {
                    decimal[] shown = null;
                    string shownPath = null;
                    WhenOpen("設定", dialog => {
                        SettingForm setting = (SettingForm)dialog;
                        // The dialog must open with the saved 1, 2, 3 and the path "a.wav".
                        shown = new[] { setting.hourSetting.Value, setting.minuteSetting.Value, setting.secondSetting.Value };
                        shownPath = dialog.Controls.Find("filePath", true)[0].Text;
                        setting.hourSetting.Value = 0;
                        setting.minuteSetting.Value = 1;
                        setting.secondSetting.Value = 30;
                        ((CheckBox)dialog.Controls.Find("alarmCheckBox", true)[0]).Checked = false;
                        dialog.Controls.Find("filePath", true)[0].Text = "b.wav";
                        Click(dialog, "OKbutton");
                    });
                    Click(form, "SettingButton");
                    Assert.Equal(new decimal[] { 1, 2, 3 }, shown);
                    Assert.Equal("a.wav", shownPath);
                    // The new time of 0 h 1 m 30 s becomes 0·3600 + 60 + 30 = 90 seconds, which is
                    // the saved total checked below.
                    Assert.Equal("00:01:30", Shown(form));
                    Assert.False(form.TopMost);
                    SaveClass saved = file.Read();
                    Assert.Equal(90, saved.time);
                    Assert.False(saved.alarmCheck);
                    Assert.Equal("b.wav", saved.alarmName);

                    // The bytes are kept so the check after Cancel can show the file is unchanged,
                    // even though the hour was set to 9 before cancelling.
                    byte[] before = File.ReadAllBytes(SettingFile.Path);
                    WhenOpen("設定", dialog => {
                        ((SettingForm)dialog).hourSetting.Value = 9;
                        Click(dialog, "cancelButton");
                    });
                    Click(form, "SettingButton");
                    Assert.Equal(before, File.ReadAllBytes(SettingFile.Path));
                    Assert.Equal("00:01:30", Shown(form));
                }
            }
        }

        [Fact]
        public void BadSettingFileResetsDialog() {
            using(SettingFile file = new SettingFile()) {
                // A minute of 75 is more than an hour holds. The dialog must drop the whole file
                // and show 0 and an empty path rather than the hour 5 or "a.wav".
                file.Write(new SaveClass { hour = 5, minute = 75, alarmName = "a.wav" });
                using(SettingForm setting = new SettingForm()) {
                    Assert.Equal(0, setting.hourSetting.Value);
                    Assert.Equal("", setting.Controls.Find("filePath", true)[0].Text);
                }
                // A file that is not XML must also leave the dialog at 0 instead of failing to
                // open.
                File.WriteAllText(SettingFile.Path, "not xml");
                using(SettingForm setting = new SettingForm()) {
                    Assert.Equal(0, setting.hourSetting.Value);
                }
            }
        }

        [Fact]
        public void TimeShowsThreeHourDigitsFromHundredHours() {
            using(SettingFile file = new SettingFile())
            using(MainForm form = new MainForm()) {
                // 100·3600 + 61 = 360061 seconds, which is 100 h 1 m 1 s, so the hour part widens
                // to three digits.
                form.ShowNowTime(100 * 3600 + 61);
                Assert.Equal("100:01:01", Shown(form));
            }
        }

        [Fact]
        public void NewTimeIsNotShownWhileCountingDown() {
            using(SettingFile file = new SettingFile()) {
                file.Write(new SaveClass { time = 5, second = 5 });
                using(MainForm form = Open()) {
                    Click(form, "startButton");
                    // The display is checked right after the start click, before the first tick is
                    // due, so 00:00:05 shows that SetTime left it alone.
                    form.SetTime(0, 0, 9);
                    Assert.Equal("00:00:05", Shown(form));
                }
            }
        }

        [Fact]
        public void ExitEndsTheProgram() {
            using(SettingFile file = new SettingFile())
            using(Timer guard = new Timer { Interval = 2000 }) {
                // Application.Run returns once the form closes. ended stays true only if the stop
                // click ended the loop before the 2-second guard fired.
                bool ended = true;
                MainForm form = new MainForm();
                form.Shown += delegate { Click(form, "stopButton"); };
                // Without an exit the guard ends the run.
                guard.Tick += delegate {
                    ended = false;
                    form.Close();
                };
                guard.Start();
                Application.Run(form);
                Assert.True(ended);
            }
        }
    }
}
