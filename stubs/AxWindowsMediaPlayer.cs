// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
// needs COM and Windows and is not on these machines. It plays no sound: play() opens the file
// named by URL for reading and writes one line naming it to standard output; stop() writes one
// line too. Only the members that MainForm uses are here.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }
        public PlayerSettings settings { get; } = new PlayerSettings();
        public string URL { get; set; }
        public PlayerControls Ctlcontrols { get; }

        public AxWindowsMediaPlayer() {
            Ctlcontrols = new PlayerControls(this);
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }

        public class PlayerSettings
        {
            public bool autoStart { get; set; }
        }

        public class PlayerControls
        {
            private readonly AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player) {
                this.player = player;
            }

            public void play() {
                // A path that can't be read throws here, as a file the real player can't open would.
                using(FileStream file = File.OpenRead(player.URL)) {
                    Console.WriteLine("play: " + player.URL);
                }
            }

            public void stop() {
                Console.WriteLine("stop");
            }
        }
    }
}
