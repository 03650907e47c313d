/*
 * The rules the jobs rest on: job validation, the encoder options built from the settings, the
 * queue's refusal and renumbering, and dialogs that change nothing unless confirmed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Mixes direct checks on Project with UI tests that read the written batch files and the queue
    /// state.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Name, index path and MP4 path are set and the crop is left at its default, which is
        /// enough for Check to pass.
        /// </summary>
        static Project Valid() {
            return new Project { Name = "n", DGprj = "v.d2v", MP4File = "n.mp4" };
        }

        /// <summary>
        /// Check needs all three paths non-empty and each crop value a non-negative multiple of 16,
        /// so 8 and -16 fail and 32 passes. CropChk is true once a crop is set and false for the
        /// default crop.
        /// </summary>
        [Fact]
        public void CheckNeedsPathsAndCropOfSixteen() {
            Assert.True(Valid().Check());
            Project p = Valid(); p.Name = ""; Assert.False(p.Check());
            p = Valid(); p.DGprj = ""; Assert.False(p.Check());
            p = Valid(); p.MP4File = ""; Assert.False(p.Check());
            p = Valid(); p.Crop[3] = 8; Assert.False(p.Check());
            p = Valid(); p.Crop[1] = -16; Assert.False(p.Check());
            p = Valid(); p.Crop[2] = 32; Assert.True(p.Check());
            Assert.True(p.CropChk());
            Assert.False(Valid().CropChk());
        }

        [Fact]
        public void DefaultsAddNoOptions() {
            using (App app = new App()) {
                app.Queue(Media.Video, "job");
                // The default project adds only rate, rate control, frame rate, profile and scale,
                // with no crop and no optional encoder rates.
                Assert.EndsWith(" -kbps=3000 -h264_ratectrl=CBR -pr=23976 -h264_profile=High -scale=1280,1080", app.File("SPR-job.bat").TrimEnd());
            }
        }

        /// <summary>
        /// Worked numbers: VBR proposes a maximum of 3000 + 1000, giving -kbps=3000,4000. One lpBtn
        /// and two tpBtn presses give crop 1264,1048,16,32, that is width 1280 - 16, height 1080 -
        /// 32, then left and top.
        /// </summary>
        [Fact]
        public void SettingsBecomeEncoderOptions() {
            using (App app = new App()) {
                app.Type("VideoFileBox", Media.Video);
                app.Get<ComboBox>("AspectBox").SelectedIndex = 2;
                app.Get<ComboBox>("FrameBox").SelectedIndex = 1;
                app.Check("VBRChk", true);
                app.Click("lpBtn");
                app.Click("tpBtn");
                app.Click("tpBtn");
                Project p = app.Prj;
                // Each value set here maps to one option in the expected line, for example Profile
                // 0 to Baseline and ScanMode 3 to auto.
                p.ProcPriority = 5; p.FileReader = 1; p.YUVConv = 2; p.Profile = 0; p.Level = 4;
                p.Entropy = 1; p.Color = 6; p.ScanMode = 3;
                p.IDRPicture = 30; p.IPicture = 15; p.BPicture = 2; p.SPSFreq = 3; p.PPSFreq = 4;
                app.Queue(Media.Video, "job");
                Assert.EndsWith(" -kbps=3000,4000 -h264_aspect=3 -pr=29970 -proc_prio=REALTIME -reader=CRI_M2TS -yuv=RAW420 "
                    + "-h264_profile=Baseline -h264_level=3.0 -h264_entropy=CAVLC -h264_colprim=generic_film -h264_framescan=auto "
                    + " -crop=1264,1048,16,32 -idr_rate=30 -ipic_rate=15 -bpic_rate=2 -sps_rate=3 -pps_rate=4", app.File("SPR-job.bat").TrimEnd());
                // Frame rate index 1 reaches the encoder as -pr=29970 and the MP4 batch as
                // fps=29.97.
                Assert.Contains(":fps=29.97#video", app.File("MP4-job.bat"));
            }
        }

        [Fact]
        public void SameNameIsRefusedAgain() {
            using (App app = new App()) {
                app.Queue(Media.Video, "a");
                // A name already in the queue is refused with a warning, and no row is added.
                Assert.Equal(new[] { "警告!" }, Ui.Answer(() => app.Queue(Media.Video, "a")));
                Assert.Single(app.Get<ListView>("Queue").Items);
            }
        }

        [Fact]
        public void DeleteSkipsRunningJobAndKeepsNextToRun() {
            using (App app = new App()) {
                app.Queue(Media.Video, "a");
                app.Queue(Media.Video, "b");
                app.Queue(Media.Video, "c");
                // Marks the first job finished and the second running, with qStart at 1 as the
                // next row to run.
                ArrayList q = app.Get<ArrayList>("Qlist");
                ((string[])q[0])[0] = "完了";
                ((string[])q[1])[0] = "処理中";
                Ui.Set(app.Form, "qStart", 1);
                ListView rows = app.Get<ListView>("Queue");
                rows.Items[1].Selected = true;
                // Deleting the running row is skipped, so all three rows stay.
                app.Click("button9");
                Assert.Equal(3, rows.Items.Count);
                rows.Items[1].Selected = false;
                rows.Items[0].Selected = true;
                // Deleting the finished row before qStart moves b to the top and lowers qStart to
                // 0, so qStart still points at b.
                app.Click("button9");
                Assert.Equal("b", app.Row(0)[2]);
                Assert.Equal(0, app.Get<int>("qStart"));
            }
        }

        /// <summary>
        /// Cancel in each dialog drops its edits, so the Nero path, the preset list and the script
        /// stay unchanged.
        /// </summary>
        [Fact]
        public void CancelChangesNothing() {
            using (App app = new App()) {
                Ui.Answer(() => app.Menu("環境設定"), f => { Ui.Get<TextBox>(f, "NeroBox").Text = "/x"; Ui.Press("キャンセル")(f); });
                Assert.Equal(App.Stubs, app.Sd.NeroDir);
                Ui.Answer(() => app.Menu("AviSynth初期設定"), f => { Ui.Get<TextBox>(f, "NameBox").Text = "x"; Ui.Press("追加")(f); Ui.Press("キャンセル")(f); });
                Assert.Equal(4, app.Get<ComboBox>("InterlaceMode").Items.Count);
                Ui.Answer(() => app.Click("button8"), Ui.Press("キャンセル"));
                Assert.Equal("", app.Prj.AviSynthTxt);
            }
        }

        /// <summary>
        /// Deleting the first preset four times leaves one entry, which the main window's combo
        /// shows and selects.
        /// </summary>
        [Fact]
        public void LastPresetStays() {
            using (App app = new App()) {
                Ui.Answer(() => app.Menu("AviSynth初期設定"), f => {
                    for (int i = 0; i < 4; i++) { Ui.Get<ListBox>(f, "ModeList").SelectedIndex = 0; Ui.Press("削除")(f); }
                    Ui.Press("OK")(f);
                });
                ComboBox modes = app.Get<ComboBox>("InterlaceMode");
                Assert.Equal("Special Mode0", modes.Items[0]);
                Assert.Equal(1, modes.Items.Count);
                Assert.Equal(0, modes.SelectedIndex);
            }
        }
    }
}
