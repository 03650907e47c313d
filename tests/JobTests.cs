/*
 * One test per job of the plan, each started the way a user starts it in the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class JobTests
    {
        [Fact]
        public void ConvertRunsEveryQueuedJob() {
            using (App app = new App()) {
                app.Type("VideoFileBox", Media.Video);
                app.Click("button1");
                app.Get<ComboBox>("VSizeBox").SelectedIndex = 0;
                app.Click("lpBtn");
                app.Check("VBRChk", true);
                app.Check("AC3Check", true);
                Ui.Answer(() => app.Click("AC3Button"), Ui.Pick(Media.Ac3));
                app.Queue(Media.Video, "cropped");
                app.Get<ComboBox>("VSizeBox").SelectedIndex = 1;
                app.Click("lmBtn");
                app.Check("VBRChk", false);
                app.Check("AC3Check", false);
                app.Check("AacDelayChk", true);
                app.Type("DelayBox", "200");
                app.Queue(Media.Video, "scaled");
                app.Convert();
                Assert.Equal("完了", app.Row(0)[1]);
                Assert.Equal("完了", app.Row(1)[1]);
                Assert.Equal("704,480 aac", Probe(Path.Combine(app.Work, "cropped.mp4")));
                Assert.Equal("640,480 aac", Probe(Path.Combine(app.Work, "scaled.mp4")));
                string log = app.File("scaled.log");
                Assert.Contains("CRI Spurs Coder Log", log);
                Assert.Contains("MP4Box Log", log);
            }
        }

        /// <summary>The video's "width,height" and the audio's codec.</summary>
        static string Probe(string mp4) {
            return Media.Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + mp4 + "\"").Trim() + " "
                 + Media.Run("ffprobe", "-v error -select_streams a:0 -show_entries stream=codec_name -of csv=p=0 \"" + mp4 + "\"").Trim();
        }
    }
}
