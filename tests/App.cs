/*
 * Test helpers: App starts Form1 the way Program does, after writing the config.xml that the
 * constructor reads, and reaches its private controls; Answer replies to the modal windows that
 * an action opens, so no box is left open. Main is the child process of the 終了 test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    class App : IDisposable
    {
        public static readonly string Stubs = Path.GetDirectoryName(Environment.GetEnvironmentVariable("ComSpec"));
        public static readonly string ConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxtaTor", "config.xml");
        public readonly Form1 Form;
        public readonly string Work;

        /// <summary>
        /// Points every tool folder at stubs/ and the work folder at a fresh folder, unless
        /// keepConfig starts from the config.xml a previous App left.
        /// </summary>
        public App(bool keepConfig = false) {
            Work = Media.NewDir();
            if (!keepConfig) {
                SaveData sd = new SaveData();
                sd.DGIndexDir = sd.CriSpursCoderDir = sd.MP4BoxDir = sd.NeroDir = sd.AacEditDir = sd.Eac3ToDir = Stubs;
                sd.AviSynthDir = Work;
                sd.WorkDir = Work;
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
                using (FileStream fs = new FileStream(ConfigFile, FileMode.Create)) {
                    new XmlSerializer(typeof(SaveData), new[] { typeof(string[]) }).Serialize(fs, sd);
                }
            }
            Form = new Form1();
            if (keepConfig) Work = Sd.WorkDir;
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) { return Ui.Get<T>(Form, name); }
        public Project Prj { get { return Get<Project>("prj"); } }
        public SaveData Sd { get { return Get<SaveData>("sd"); } }
        public void Click(string name) { Get<Button>(name).PerformClick(); }
        public void Check(string name, bool on) { Get<CheckBox>(name).Checked = on; }
        public void Menu(string name) { Get<ToolStripMenuItem>(name + "ToolStripMenuItem").PerformClick(); }
        public void Type(string box, string text) { Get<Control>(box).Text = text; }

        /// <summary>Types the video path and queues the job under the given name.</summary>
        public void Queue(string video, string name) {
            Type("VideoFileBox", video);
            Type("PrjBox", name);
            Ui.Answer(() => Click("button7"));
        }

        public string File(string name) { return System.IO.File.ReadAllText(Path.Combine(Work, name)); }

        /// <summary>Presses 変換開始 and runs the message loop until the button is enabled again.</summary>
        public void Convert() {
            Click("ConvertBtn");
            ApplicationContext loop = new ApplicationContext();
            Stopwatch w = Stopwatch.StartNew();
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) => { if (Get<Button>("ConvertBtn").Enabled || w.Elapsed.TotalSeconds > 120) loop.ExitThread(); };
            t.Start();
            Application.Run(loop);
            t.Dispose();
            Assert.True(Get<Button>("ConvertBtn").Enabled, "conversion did not finish");
        }

        public string[] Row(int i) {
            ListViewItem item = Get<ListView>("Queue").Items[i];
            string[] s = new string[item.SubItems.Count];
            for (int j = 0; j < s.Length; j++) s[j] = item.SubItems[j].Text;
            return s;
        }

        public void Dispose() { Form.Dispose(); }

        static int Main(string[] args) {
            // The 終了 test's child: the program's window, and its menu item clicked once the loop runs.
            App app = new App();
            app.Form.BeginInvoke(new Action(() => app.Menu("終了")));
            Application.Run(app.Form);
            return 3;
        }
    }

    static class Ui
    {
        static FieldInfo Field(object o, string name) {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static T Get<T>(object o, string name) { return (T)Field(o, name).GetValue(o); }
        public static void Set(object o, string name, object value) { Field(o, name).SetValue(o, value); }

        public static Button Button(Form f, string text) {
            foreach (Control c in f.Controls) if (c is Button && c.Text == text) return (Button)c;
            return null;
        }

        /// <summary>Presses the button with this text.</summary>
        public static Action<Form> Press(string text) { return f => Button(f, text).PerformClick(); }

        /// <summary>Types a path into a file dialog and presses Open or Save.</summary>
        public static Action<Form> Pick(string path) {
            return f => {
                int y = 0;
                foreach (Control c in f.Controls) if (c.Text == "File name:") y = c.Top;
                foreach (Control c in f.Controls) if (c.GetType() == typeof(ComboBox) && Math.Abs(c.Top - y) < 10) c.Text = path;
                (Button(f, "Open") ?? Button(f, "Save")).PerformClick();
            };
        }

        /// <summary>
        /// Runs act; each modal window it opens gets the next answer. A window with no answer
        /// left is cancelled. Returns the titles of the windows, in order.
        /// </summary>
        public static List<string> Answer(Action act, params Action<Form>[] answers) {
            List<string> titles = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) seen.Add(f);
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) => {
                Form f = Application.OpenForms[Application.OpenForms.Count - 1];
                if (!f.Visible || !seen.Add(f)) return;
                titles.Add(f.Text);
                if (titles.Count <= answers.Length) answers[titles.Count - 1](f);
                else f.DialogResult = DialogResult.Cancel;
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            return titles;
        }
    }

    static class Media
    {
        static string dir;

        public static string NewDir() {
            // A space in every folder, as a user's folders may have.
            string d = Path.Combine(Path.GetTempPath(), "abe " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>A two-second 720x480 MPEG-2 video with an AC3 track, and that AC3 alone.</summary>
        public static string Video { get { Make(); return Path.Combine(dir, "clip.mpg"); } }
        public static string Ac3 { get { Make(); return Path.Combine(dir, "clip.ac3"); } }

        static void Make() {
            if (dir != null) return;
            dir = NewDir();
            Run("ffmpeg", "-v error -f lavfi -i testsrc=size=720x480:rate=30000/1001:duration=2 -f lavfi -i sine=duration=2 -c:v mpeg2video -c:a ac3 -ac 2 clip.mpg", dir);
            Run("ffmpeg", "-v error -i clip.mpg -vn -c:a copy clip.ac3", dir);
        }

        public static string Run(string file, string args, string cwd = null) {
            ProcessStartInfo p = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = cwd ?? "" };
            using (Process proc = Process.Start(p)) {
                string o = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                Assert.True(proc.ExitCode == 0, file + " " + args + " failed");
                return o;
            }
        }
    }
}
