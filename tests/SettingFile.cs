/*
 * Gives each test sole use of setting.xml in the test host's startup folder. The constructor saves
 * any existing bytes and deletes the file, Write and Read pass SaveClass through XmlSerializer,
 * and Dispose restores the saved bytes or deletes the file if none existed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 超簡易ラーメンタイマー.Tests
{
    /// <summary>
    /// Holds setting.xml beside the test host for one test and puts back what was there.
    /// </summary>
    public sealed class SettingFile : IDisposable
    {
        public static readonly string Path = System.IO.Path.Combine(Application.StartupPath, "setting.xml");
        /// <summary>
        /// Field initializers run before the constructor body, so these bytes are read before the
        /// Delete.
        /// </summary>
        private readonly byte[] before = File.Exists(Path) ? File.ReadAllBytes(Path) : null;

        public SettingFile() {
            File.Delete(Path);
        }

        public void Write(SaveClass saved) {
            // FileMode.Create cuts an existing file to zero length, so no longer old content is
            // left after the new XML.
            using(FileStream stream = new FileStream(Path, FileMode.Create)) {
                new XmlSerializer(typeof(SaveClass)).Serialize(stream, saved);
            }
        }

        public SaveClass Read() {
            using(FileStream stream = new FileStream(Path, FileMode.Open)) {
                return (SaveClass)new XmlSerializer(typeof(SaveClass)).Deserialize(stream);
            }
        }

        public void Dispose() {
            if(before == null) {
                File.Delete(Path);
            } else {
                File.WriteAllBytes(Path, before);
            }
        }
    }
}
