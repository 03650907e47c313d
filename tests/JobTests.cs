/*
 * One test per job of the program, each started the way a user starts it in the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Each test builds its own App in a using block, so that App is disposed when the test ends;
    /// the tests that build a second App with keepConfig: true rely on settings outliving the
    /// first.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Queues two jobs with different settings and converts both in one run, then probes each
        /// output, so settings changed after the first Queue call must not reach the first job.
        /// </summary>
        [Fact]
        public void ConvertRunsEveryQueuedJob() {
            using (App app = new App()) {
                // Typing the video path and clicking button1 writes the index file beside the
                // video, as DGIndexWritesIndexOrShowsError checks.
                app.Type("VideoFileBox", Media.Video);
                app.Click("button1");
                app.Get<ComboBox>("VSizeBox").SelectedIndex = 0;
                app.Click("lpBtn");
                app.Check("VBRChk", true);
                app.Check("AC3Check", true);
                // Ui.Answer runs the click and passes the file dialog it opens to Ui.Pick, which
                // answers it with the AC3 path.
                Ui.Answer(() => app.Click("AC3Button"), Ui.Pick(Media.Ac3));
                app.Queue(Media.Video, "cropped");
                // Queue has already written the first job's files, so these changes only shape the
                // second job.
                app.Get<ComboBox>("VSizeBox").SelectedIndex = 1;
                app.Click("lmBtn");
                app.Check("VBRChk", false);
                app.Check("AC3Check", false);
                app.Check("AacDelayChk", true);
                app.Type("DelayBox", "200");
                app.Queue(Media.Video, "scaled");
                app.Convert();
                // Column 1 of each queue row holds the status, and both rows must show the same
                // finished value, so the run went on past the first job.
                Assert.Equal("完了", app.Row(0)[1]);
                Assert.Equal("完了", app.Row(1)[1]);
                // Probe joins ffprobe's "width,height" with the audio codec, so "704,480 aac"
                // means size index 0 with the AC3 track turned into AAC.
                Assert.Equal("704,480 aac", Probe(Path.Combine(app.Work, "cropped.mp4")));
                Assert.Equal("640,480 aac", Probe(Path.Combine(app.Work, "scaled.mp4")));
                // The second job's log holds the headings of both the encoder stage and the MP4Box
                // stage, so both stages write into one log.
                string log = app.File("scaled.log");
                Assert.Contains("CRI Spurs Coder Log", log);
                Assert.Contains("MP4Box Log", log);
            }
        }

        /// <summary>
        /// A fresh App seeds four interlace presets and, with no crop, shows the default 1280 x
        /// 1080 size.
        /// </summary>
        [Fact]
        public void StartSeedsPresetsAndShowsSize() {
            using (App app = new App()) {
                Assert.Equal(4, app.Get<ComboBox>("InterlaceMode").Items.Count);
                Assert.Equal("1280 x 1080", app.Get<Label>("SizeLabel").Text);
            }
        }

        /// <summary>
        /// Picking a video fills the other paths from its stem: with clip as the stem, the index
        /// goes beside the video as clip.d2v, while the MP4 and the batch file go into the work
        /// folder.
        /// </summary>
        [Fact]
        public void VideoPickDerivesPaths() {
            using (App app = new App()) {
                Ui.Answer(() => app.Click("button3"), Ui.Pick(Media.Video));
                // Expected paths are joined with a literal backslash rather than Path.Combine,
                // matching how the program builds them.
                Assert.Equal(Path.GetDirectoryName(Media.Video) + "\\clip.d2v", app.Get<TextBox>("DGProjectBox").Text);
                Assert.Equal(app.Work + "\\clip.mp4", app.Get<TextBox>("MP4Box").Text);
                Assert.Equal("clip", app.Get<TextBox>("PrjBox").Text);
                Assert.Equal(app.Work + "\\clip.bat", app.Prj.BatFile);
            }
        }

        /// <summary>
        /// The old index is deleted first, so the assertion can only pass on a file written by this
        /// click.
        /// </summary>
        [Fact]
        public void DGIndexWritesIndexOrShowsError() {
            using (App app = new App()) {
                string d2v = Path.ChangeExtension(Media.Video, ".d2v");
                File.Delete(d2v);
                app.Type("VideoFileBox", Media.Video);
                app.Click("button1");
                Assert.Contains(Media.Video, File.ReadAllText(d2v));
                // With DGIndexDir pointed at the work folder, the same click is expected to show
                // exactly one dialog, titled Error.
                app.Sd.DGIndexDir = app.Work;
                Assert.Equal(new[] { "Error" }, Ui.Answer(() => app.Click("button1")));
            }
        }

        /// <summary>
        /// Worked numbers: one tpBtn press takes 16 from the height and two rpBtn presses take 32
        /// from the width, so 1280 x 1080 becomes 1248 x 1064.
        /// </summary>
        [Fact]
        public void CropButtonsAndBoxesFollowSize() {
            using (App app = new App()) {
                app.Click("tpBtn");
                app.Click("rpBtn");
                app.Click("rpBtn");
                Assert.Equal("1248 x 1064", app.Get<Label>("SizeLabel").Text);
                // An empty crop box is accepted here, and picking an output size index also
                // changes the label.
                app.Type("CropTopBox", "");
                app.Get<ComboBox>("VSizeBox").SelectedIndex = 0;
                Assert.Equal("688 x 480", app.Get<Label>("SizeLabel").Text);
            }
        }

        /// <summary>
        /// Ticking Interlace while the script holds hand edits asks for confirmation first.
        /// </summary>
        [Fact]
        public void EditedScriptIsDroppedOnlyOnOK() {
            using (App app = new App()) {
                app.Prj.AviSynthTxt = "edited";
                // Cancel unticks the box again and keeps the edited script.
                Ui.Answer(() => app.Check("Interlace", true), Ui.Press("Cancel"));
                Assert.False(app.Get<CheckBox>("Interlace").Checked);
                Assert.Equal("edited", app.Prj.AviSynthTxt);
                // OK shows a single dialog, sets Deinterlace and empties the script, so the next
                // script is generated from the settings.
                Assert.Equal(new[] { "注意" }, Ui.Answer(() => app.Check("Interlace", true), Ui.Press("OK")));
                Assert.True(app.Prj.Deinterlace);
                Assert.Equal("", app.Prj.AviSynthTxt);
            }
        }

        /// <summary>
        /// The proposed maximum is the average plus 1000: 2500 gives 3500, and an empty average
        /// gives 1000. Unticking VBR clears both the maximum and the project's VBR flag.
        /// </summary>
        [Fact]
        public void VBRProposesMaximumAndSwitchesOff() {
            using (App app = new App()) {
                app.Type("AvgBitBox", "2500");
                app.Check("VBRChk", true);
                Assert.Equal("3500", app.Get<TextBox>("MaxBitBox").Text);
                app.Check("VBRChk", false);
                Assert.Equal("", app.Get<TextBox>("MaxBitBox").Text);
                Assert.False(app.Prj.VBR);
                // A rate of 40000 is refused and the stored rate becomes 0, both for the average
                // and for the maximum.
                app.Type("AvgBitBox", "40000");
                Assert.Equal(0, app.Prj.BitRate[0]);
                app.Type("AvgBitBox", "");
                app.Check("VBRChk", true);
                Assert.Equal("1000", app.Get<TextBox>("MaxBitBox").Text);
                app.Type("MaxBitBox", "40000");
                Assert.Equal(0, app.Prj.BitRate[1]);
            }
        }

        /// <summary>
        /// Picking an AC3 file proposes an .m4a with the same stem beside it, here clip.m4a, and
        /// stores the AC3 path in the project.
        /// </summary>
        [Fact]
        public void AC3PickProposesAac() {
            using (App app = new App()) {
                app.Check("AC3Check", true);
                Ui.Answer(() => app.Click("AC3Button"), Ui.Pick(Media.Ac3));
                Assert.Equal(Path.GetDirectoryName(Media.Ac3) + "\\clip.m4a", app.Get<TextBox>("AACBox").Text);
                Assert.Equal(Media.Ac3, app.Prj.AC3File);
                // An empty quality box stores 0 rather than keeping the previous value.
                app.Type("QualityBox", "");
                Assert.Equal(0, app.Prj.AQuality);
            }
        }

        /// <summary>
        /// Ticking AacDelayChk enables DelayBox, and the delay, here -150, reaches the MP4 batch as
        /// the -d argument of an aacedit step that writes lateDelay0.aac into the work folder.
        /// </summary>
        [Fact]
        public void AacDelayAddsAacEditStep() {
            using (App app = new App()) {
                app.Check("AacDelayChk", true);
                Assert.True(app.Get<TextBox>("DelayBox").Enabled);
                app.Type("DelayBox", "-150");
                app.Queue(Media.Video, "late");
                Assert.Contains("aacedit\" \"\" -o \"" + app.Work + "\\lateDelay0.aac\" -d -150", app.File("MP4-late.bat"));
            }
        }

        /// <summary>
        /// An MP4 path picked by hand sets the output folder. Renaming the project to ep1 then
        /// keeps that folder and takes ep1.mp4 as the new name, while the batch file stays in the
        /// work folder.
        /// </summary>
        [Fact]
        public void RenameKeepsChosenMP4Folder() {
            using (App app = new App()) {
                string dir = Media.NewDir();
                app.Type("VideoFileBox", Media.Video);
                Ui.Answer(() => app.Click("button6"), Ui.Pick(Path.Combine(dir, "out.mp4")));
                Assert.Equal(Path.Combine(dir, "out.mp4"), app.Prj.MP4File);
                app.Type("PrjBox", "ep1");
                Assert.Equal(dir + "\\ep1.mp4", app.Get<TextBox>("MP4Box").Text);
                Assert.Equal(app.Work + "\\ep1.bat", app.Prj.BatFile);
            }
        }

        /// <summary>
        /// Queue writes the AviSynth script, which starts with LoadPlugin(, the encoder batch
        /// SPR-job.bat and the MP4 batch MP4-job.bat, and adds a row holding number, status, name
        /// and MP4 path.
        /// </summary>
        [Fact]
        public void QueueWritesScriptAndBatchesOrWarns() {
            using (App app = new App()) {
                app.Queue(Media.Video, "job");
                Assert.StartsWith("LoadPlugin(", app.File("job.avs"));
                Assert.Contains("crispurscoder", app.File("SPR-job.bat"));
                Assert.Contains("mp4box", app.File("MP4-job.bat"));
                Assert.Equal(new[] { "1", "未", "job", app.Work + "\\job.mp4" }, app.Row(0));
                // A top crop of 8 is not a multiple of 16, so the next Queue call is refused with
                // one warning dialog and the queue keeps its single row.
                app.Type("CropTopBox", "8");
                Assert.Equal(new[] { "警告!" }, Ui.Answer(() => app.Queue(Media.Video, "other")));
                Assert.Single(app.Get<ListView>("Queue").Items);
            }
        }

        /// <summary>
        /// Deleting the middle of three rows renumbers the rest, so c becomes 2. After button4
        /// clears the queue, numbering starts again at 1.
        /// </summary>
        [Fact]
        public void DeleteRenumbersAndClearRestarts() {
            using (App app = new App()) {
                app.Queue(Media.Video, "a");
                app.Queue(Media.Video, "b");
                app.Queue(Media.Video, "c");
                app.Get<ListView>("Queue").Items[1].Selected = true;
                app.Click("button9");
                Assert.Equal(new[] { "2", "未", "c" }, app.Row(1).Take(3));
                app.Click("button4");
                Assert.Empty(app.Get<ListView>("Queue").Items);
                app.Queue(Media.Video, "d");
                Assert.Equal("1", app.Row(0)[0]);
            }
        }

        /// <summary>
        /// Saves a project to p.abe, then opens it in a second App and checks that paths, rates,
        /// crop, frame rate and the edited script come back.
        /// </summary>
        [Fact]
        public void SavedProjectOpensAgain() {
            string abe = Path.Combine(Media.NewDir(), "p.abe");
            using (App app = new App()) {
                app.Type("VideoFileBox", Media.Video);
                app.Type("PrjBox", "saved");
                app.Type("MP4Box", app.Work + "/final.mp4");
                app.Type("AvgBitBox", "2000");
                app.Check("VBRChk", true);
                app.Type("MaxBitBox", "5000");
                app.Click("lpBtn");
                app.Get<ComboBox>("FrameBox").SelectedIndex = 1;
                app.Check("Interlace", true);
                app.Prj.AviSynthTxt = "edited";
                // Ui.Pick answers the save dialog with the .abe path.
                Ui.Answer(() => app.Menu("プロジェクトを保存"), Ui.Pick(abe));
                // No file system takes a 300-letter name, so this save fails.
                Assert.Equal("Error", Ui.Answer(() => app.Menu("プロジェクトを保存"), Ui.Pick(app.Work + "/" + new string('x', 300) + ".abe")).Last());
            }
            using (App app = new App()) {
                // Opening a file that is not a project, here the AC3 file, ends with an Error
                // dialog.
                Assert.Equal("Error", Ui.Answer(() => app.Menu("プロジェクトを開く"), Ui.Pick(Media.Ac3)).Last());
                // A successful open still shows exactly this one dialog, whose title the test
                // pins.
                Assert.Equal(new[] { "プロジェクトファイルを指定してください。" }, Ui.Answer(() => app.Menu("プロジェクトを開く"), Ui.Pick(abe)));
                Assert.Equal(Media.Video, app.Get<TextBox>("VideoFileBox").Text);
                // The index path is derived again from the reloaded video, as in
                // VideoPickDerivesPaths.
                Assert.Equal(Path.GetDirectoryName(Media.Video) + "\\clip.d2v", app.Prj.DGprj);
                Assert.Equal("saved", app.Get<TextBox>("PrjBox").Text);
                // The path was typed with a forward slash and comes back as it was typed.
                Assert.EndsWith("/final.mp4", app.Prj.MP4File);
                Assert.Equal("edited", app.Prj.AviSynthTxt);
                Assert.Equal("2000", app.Get<TextBox>("AvgBitBox").Text);
                Assert.Equal("5000", app.Get<TextBox>("MaxBitBox").Text);
                Assert.Equal("16", app.Get<TextBox>("CropLeftBox").Text);
                Assert.Equal(1, app.Get<ComboBox>("FrameBox").SelectedIndex);
                // One lpBtn press gave a left crop of 16, so the reloaded size is 1280 - 16 = 1264
                // by 1080.
                Assert.Equal("1264 x 1080", app.Get<Label>("SizeLabel").Text);
            }
        }

        /// <summary>
        /// Paths confirmed with OK in the settings dialog are kept in the configuration, so a
        /// second App built with keepConfig: true reads them back. MP4BoxDir still holds its stub
        /// value, so only the edited path changed.
        /// </summary>
        [Fact]
        public void ConfigurationIsKeptAfterRestart() {
            using (App app = new App()) {
                Ui.Answer(() => app.Menu("環境設定"), f => { Ui.Get<TextBox>(f, "NeroBox").Text = "/opt/nero"; Ui.Press("OK")(f); });
            }
            using (App app = new App(keepConfig: true)) {
                Assert.Equal("/opt/nero", app.Sd.NeroDir);
                Assert.Equal(App.Stubs, app.Sd.MP4BoxDir);
            }
        }

        /// <summary>
        /// Options from the button2 dialog apply to the open project only, while the menu's encoder
        /// defaults are kept in the configuration and reach projects of the next App, not the
        /// current one.
        /// </summary>
        [Fact]
        public void EncoderSettingsReachNextBatch() {
            using (App app = new App()) {
                // Index 0 of the fourth list gives the Baseline profile checked below.
                Ui.Answer(() => app.Click("button2"), f => { Ui.Get<ComboBox[]>(f, "Lists")[3].SelectedIndex = 0; Ui.Press("OK")(f); });
                Ui.Answer(() => app.Menu("SpursEngine初期設定"), f => { Ui.Get<NumericUpDown[]>(f, "Nums")[1].Value = 30; Ui.Press("OK")(f); });
                app.Queue(Media.Video, "job");
                Assert.Contains("-h264_profile=Baseline ", app.File("SPR-job.bat"));
                Assert.DoesNotContain("-ipic_rate", app.File("SPR-job.bat"));
            }
            using (App app = new App(keepConfig: true)) {
                app.Queue(Media.Video, "job");
                // After the restart the kept -ipic_rate=30 appears, and the profile is back to
                // High because the button2 choice was not kept.
                Assert.Contains("-ipic_rate=30 ", app.File("SPR-job.bat"));
                Assert.Contains("-h264_profile=High ", app.File("SPR-job.bat"));
            }
        }

        /// <summary>
        /// A preset added in the AviSynth dialog becomes the fifth interlace mode after the four
        /// seeded ones. Its arguments go inside TDeint( ), followed on the next line by the text
        /// from ScriptBox.
        /// </summary>
        [Fact]
        public void AddedPresetReachesScript() {
            using (App app = new App()) {
                Ui.Answer(() => app.Menu("AviSynth初期設定"), f => {
                    Ui.Get<TextBox>(f, "NameBox").Text = "Bob";
                    Ui.Get<TextBox>(f, "ArgBox").Text = "mode=2, type=1";
                    Ui.Press("追加")(f);
                    Ui.Get<TextBox>(f, "ScriptBox").Text = "Crop(8, 0, -8, 0)";
                    Ui.Press("OK")(f);
                });
                ComboBox modes = app.Get<ComboBox>("InterlaceMode");
                Assert.Equal("Bob", modes.Items[4]);
                modes.SelectedIndex = 4;
                app.Check("Interlace", true);
                app.Queue(Media.Video, "job");
                Assert.Contains("TDeint(mode=2, type=1)\nCrop(8, 0, -8, 0)", app.File("job.avs"));
            }
        }

        /// <summary>
        /// button8 opens the script editor with the generated script, which loads the source
        /// through DGDecode_MPEG2Source(. Text confirmed with OK replaces the whole script in the
        /// queued .avs file.
        /// </summary>
        [Fact]
        public void EditedScriptIsQueued() {
            using (App app = new App()) {
                app.Type("VideoFileBox", Media.Video);
                Ui.Answer(() => app.Click("button8"), f => {
                    Assert.Contains("DGDecode_MPEG2Source(", Ui.Get<TextBox>(f, "ScriptBox").Text);
                    Ui.Get<TextBox>(f, "ScriptBox").Text = "Version()";
                    Ui.Press("OK")(f);
                });
                app.Queue(Media.Video, "clip");
                Assert.Equal("Version()", app.File("clip.avs").Trim());
            }
        }

        [Fact]
        public void HelpOpensAndCloses() {
            using (App app = new App()) {
                // Help opens one dialog, which the labelled button closes.
                Assert.Equal(new[] { "ヘルプ" }, Ui.Answer(() => app.Menu("ヘルプ"), Ui.Press("閉じる")));
            }
        }

        /// <summary>
        /// Starts the assembly that holds App as its own mono process. CodeBase is a URI, so
        /// LocalPath turns it into a file path.
        /// </summary>
        [Fact]
        public void ExitEndsProgram() {
            Media.Run("mono", "\"" + new Uri(typeof(App).Assembly.CodeBase).LocalPath + "\"");
        }

        /// <summary>The video's "width,height" and the audio's codec.</summary>
        static string Probe(string mp4) {
            // With csv=p=0, ffprobe prints bare values, such as 704,480 for the first video stream
            // and aac for the first audio stream. Trim drops the line ends before the two values
            // are joined with a space.
            return Media.Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + mp4 + "\"").Trim() + " "
                 + Media.Run("ffprobe", "-v error -select_streams a:0 -show_entries stream=codec_name -of csv=p=0 \"" + mp4 + "\"").Trim();
        }
    }
}
