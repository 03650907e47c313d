/*
 * Collects one conversion job's settings from the main window into a Project object, with each
 * control's change handler updating the matching field. Queueing a job writes a frame-server
 * script and up to three batch files (encoder, MP4 mux and optional AC3-to-AAC) into the work
 * folder. It also appends a string-array entry to Qlist together with a ListView row at the same
 * index. A background thread walks Qlist from qStart, runs each job's batches through Form2
 * consoles and writes a log, sending status changes back to the UI thread through Invoke.
 * Application-wide settings in sd are read from an XML file under the user's application-data
 * folder and copied into prj at start, and prj itself can be saved and reopened as XML.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Appended to the MP4Box -add option as ":fps=", chosen by FrameBox's index; the two
        /// entries follow FrameBox's items in order.
        /// </summary>
        string[] FrameRate = { "23.976", "29.97" };
        string[] Par = { "", ":par=4:3", ":par=40:33" };
        /// <summary>
        /// Base output sizes indexed by VSizeBox.SelectedIndex or prj.OutputSize, in the same order
        /// as VSizeBox's items, so index 3 gives 1280 by 1080; used for both the size label and the
        /// encoder's -crop or -scale arguments.
        /// </summary>
        int[] Xsize = { 720, 640, 1280, 1280, 1440, 1920 };
        int[] Ysize = { 480, 480, 720, 1080, 1080, 1080 };
        /// <summary>
        /// These tables map an index stored in prj straight to a command-line fragment for the
        /// encoder batch; an empty entry adds nothing, so ProcPriSet index 2 sends no -proc_prio
        /// option and the last HLevelSet entry sends no level. Their order must stay in step with
        /// the index values the dialogs store.
        /// </summary>
        string[] SpursRateSet = { "-pr=23976 ", "-pr=29970 " };
        string[] AspectSet = { "", "-h264_aspect=2 ", "-h264_aspect=3 " };
        internal static string[] ProcPriSet = { "-proc_prio=IDLE ", "-proc_prio=BELOW ", "", "-proc_prio=ABOVE ", "-proc_prio=HIGH ", "-proc_prio=REALTIME " };
        internal static string[] FileReadSet = { "", "-reader=CRI_M2TS " };
        internal static string[] YUVConvSet = { "", "-yuv=CCIR709 ", "-yuv=RAW420 " };
        internal static string[] HProfileSet = { "-h264_profile=Baseline ", "-h264_profile=Main ", "-h264_profile=High " };
        internal static string[] HLevelSet = { "-h264_level=1.3 ", "-h264_level=2.0 ", "-h264_level=2.1 ", "-h264_level=2.2 ", "-h264_level=3.0 ", "-h264_level=3.1 ", "-h264_level=3.2 ", "-h264_level=4.0 ", "" };
        internal static string[] HEntropySet = { "", "-h264_entropy=CAVLC " };
        internal static string[] HColorSet = { "", "-h264_colprim=itu-r_bt709 ", "-h264_colprim=itu-r_bt470m ", "-h264_colprim=itu-r_bt470bg ", "-h264_colprim=smpte170m ", "-h264_colprim=smpte240m ", "-h264_colprim=generic_film " };
        internal static string[] HScanSet = { "", "-h264_framescan=bottom ", "-h264_framescan=top ", "-h264_framescan=auto " };
        /// <summary>
        /// sd holds application-wide settings (tool folders, work folder, deinterlace presets,
        /// encoder defaults); prj holds the job being edited and is replaced whole when a project
        /// is opened or a dialog returns OK.
        /// </summary>
        private SaveData sd;
        private Project prj;
        /// <summary>
        /// qNum is the number shown in the first column and grows by one per queued job; qStart is
        /// the Qlist index of the next job the worker thread runs, so entries before it have been
        /// processed.
        /// </summary>
        private int qNum,qStart;
        private Thread proc;
        /// <summary>
        /// Each entry is a string[8]: status, project name, MP4 path, project .bat path, AC3 batch
        /// path (empty when there is no audio conversion), encoder batch, MP4Box batch and log
        /// path.
        /// </summary>
        private ArrayList Qlist;
        /// <summary>
        /// Re-entrancy guard for the three handlers that may undo a change: resetting the control
        /// raises the same event again, and the flag makes that nested call return at once.
        /// </summary>
        private bool Privent;
        /// <summary>
        /// The serializer and path that the constructor reads the settings with; SaveConfig
        /// writes them back through the same pair.
        /// </summary>
        private XmlSerializer xs;
        private string inipath;
        public Form1() {
            InitializeComponent();
            sd = new SaveData();
            sd.IMode = new ArrayList();
            // XmlSerializer needs string[] declared as an extra type because sd.IMode is an
            // untyped ArrayList whose items are string arrays.
            System.Type[] extraTypes = new System.Type[] { typeof(string[]), };
            string appRoot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\IxtaTor";
            if (!System.IO.Directory.Exists(appRoot)) {
                System.IO.Directory.CreateDirectory(appRoot);
            }
            xs = new System.Xml.Serialization.XmlSerializer(typeof(SaveData), extraTypes);
            inipath = appRoot + "\\config.xml";
            // A missing or unreadable config file is swallowed, leaving the fresh SaveData built
            // above with its empty IMode; the file is closed either way.
            try {
                using (System.IO.FileStream fs = new System.IO.FileStream(inipath,System.IO.FileMode.Open)) {
                    sd = (SaveData)xs.Deserialize(fs);
                }
            }
            catch {}
            // With no presets, four defaults are seeded; each IMode item is {display name,
            // argument text placed inside TDeint(...)}, and InterlaceMode lists them in the same
            // order so its index selects the preset.
            if (sd.IMode.Count == 0) {
                sd.IMode.Add(new string[]{"Mode0","mode=0"});
                sd.IMode.Add(new string[] { "Mode1", "mode=1" });
                sd.IMode.Add(new string[] { "Mode2", "mode=2" });
                sd.IMode.Add(new string[] { "Special Mode0", "mode=0, full=false, cthresh=10, type=3, mthreshl=5, mtnmode=0, ap=10, aptype=2, expand=8" });
            }
            for (int i = 0; i < sd.IMode.Count; i++ ) {
                string[] item = (string[])sd.IMode[i];
                InterlaceMode.Items.Add(item[0]);
            }
            prj = new Project();
            // Setting these selections and texts can raise their change handlers, which write the
            // same values back into prj and refresh the size label.
            VSizeBox.SelectedIndex = prj.OutputSize;
            AspectBox.SelectedIndex = prj.AspectRatio;
            FrameBox.SelectedIndex = prj.FrameRate;
            InterlaceMode.SelectedIndex = prj.DeinterMode;
            AvgBitBox.Text = prj.BitRate[0].ToString();
            VBRChk.Checked = prj.VBR;
            if (prj.VBR) MaxBitBox.Text = prj.BitRate[1].ToString();
            QualityBox.Text = prj.AQuality.ToString();
            DelayBox.Text = prj.Delay.ToString();
            // Encoder defaults from the settings are copied into the new project because the batch
            // builder in button7_Click reads them from prj.
            prj.ProcPriority = sd.ProcPriority;
            prj.FileReader = sd.FileReader;
            prj.YUVConv = sd.YUVConv;
            prj.IDRPicture = sd.IDRPicture;
            prj.IPicture = sd.IPicture;
            prj.BPicture = sd.BPicture;
            prj.SPSFreq = sd.SPSFreq;
            prj.PPSFreq = sd.PPSFreq;
            prj.Profile = sd.Profile;
            prj.Level = sd.Level;
            prj.Entropy = sd.Entropy;
            prj.Color = sd.Color;
            prj.ScanMode = sd.ScanMode;
            Qlist = new ArrayList();
            Privent = false;
        }
        /// <summary>
        /// Starts DGIndex with the chosen video as its argument and blocks the UI thread until that
        /// program exits.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            string fn = sd.DGIndexDir + "\\DGIndex.exe";
            if (File.Exists(fn)) {
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(fn, "\"" + prj.VideoFull + "\"");
                p.WaitForExit();
            } else {
                MessageBox.Show("DGIndexが見つかりません。\n環境設定を見直してください。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// All derived paths follow the video's base name: for D:\rec\show.m2ts with work folder
        /// C:\work, the index file becomes D:\rec\show.d2v, the MP4 C:\work\show.mp4 and the
        /// project batch C:\work\show.bat. Assigning VideoFileBox.Text and PrjBox.Text also fires
        /// their handlers, which recompute these same fields.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = sd.LastVideoDir;
            ofd.Filter = "Videoファイル(*.mpg;*.m2ts;*.vob)|*.mpg;*.m2ts;*.vob|全てのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "処理するビデオ・ファイルを選択してください。";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK) {
                VideoFileBox.Text = ofd.FileName;
                prj.VideoFull = ofd.FileName;
                sd.LastVideoDir = Path.GetDirectoryName(prj.VideoFull);
                prj.VideoFile = Path.GetFileName(prj.VideoFull);
                prj.BaseName = Path.GetFileNameWithoutExtension(prj.VideoFile);
                prj.DGprj = Path.GetDirectoryName(prj.VideoFull) + "\\" + prj.BaseName + ".d2v";
                DGProjectBox.Text = prj.DGprj;
                prj.MP4File = sd.WorkDir + "\\" + prj.BaseName + ".mp4";
                MP4Box.Text = prj.MP4File;
                PrjBox.Text = prj.BaseName;
                prj.Name = prj.BaseName;
                prj.BatFile = sd.WorkDir + "\\" + prj.BaseName + ".bat";
                // Audio paths, the delay and its checkbox are reset here so values chosen for the
                // previous video are not reused.
                AACBox.Text = "";
                AC3Box.Text = "";
                DelayBox.Text = "";
                AacDelayChk.Checked = false;
            }
        }
        /// <summary>
        /// Shows the size after cropping: base width minus left and right crop by base height minus
        /// top and bottom, e.g. 1440 x 1080 cropped 32 left, 32 right, 16 top gives "1376 x 1064".
        /// Crop indices are 0 left, 1 right, 2 top and 3 bottom throughout this class.
        /// </summary>
        private void UpdateVsizeLabel() {
            SizeLabel.Text = (Xsize[VSizeBox.SelectedIndex] - prj.Crop[0] - prj.Crop[1]).ToString() + " x "
                           + (Ysize[VSizeBox.SelectedIndex] - prj.Crop[2] - prj.Crop[3]).ToString();
        }
        /// <summary>
        /// The eight +/- buttons step one crop edge by 16 pixels with no bound checked here;
        /// writing the box text also fires that box's TextChanged handler, which reparses the same
        /// value.
        /// </summary>
        private void tpBtn_Click(object sender, EventArgs e) {
            prj.Crop[2] += 16;
            CropTopBox.Text = prj.Crop[2].ToString();
            UpdateVsizeLabel();
        }
        private void tmBtn_Click(object sender, EventArgs e) {
            prj.Crop[2] -= 16;
            CropTopBox.Text = prj.Crop[2].ToString();
            UpdateVsizeLabel();
        }
        private void bpBtn_Click(object sender, EventArgs e) {
            prj.Crop[3] += 16;
            CropBottomBox.Text = prj.Crop[3].ToString();
            UpdateVsizeLabel();
        }
        private void bmBtn_Click(object sender, EventArgs e) {
            prj.Crop[3] -= 16;
            CropBottomBox.Text = prj.Crop[3].ToString();
            UpdateVsizeLabel();
        }
        private void lpBtn_Click(object sender, EventArgs e) {
            prj.Crop[0] += 16;
            CropLeftBox.Text = prj.Crop[0].ToString();
            UpdateVsizeLabel();
        }
        private void lmBtn_Click(object sender, EventArgs e) {
            prj.Crop[0] -= 16;
            CropLeftBox.Text = prj.Crop[0].ToString();
            UpdateVsizeLabel();
        }
        private void rpBtn_Click(object sender, EventArgs e) {
            prj.Crop[1] += 16;
            CropRightBox.Text = prj.Crop[1].ToString();
            UpdateVsizeLabel();
        }
        private void rmBtn_Click(object sender, EventArgs e) {
            prj.Crop[1] -= 16;
            CropRightBox.Text = prj.Crop[1].ToString();
            UpdateVsizeLabel();
        }
        /// <summary>
        /// An empty box counts as zero crop; other text goes through Convert.ToInt16, which throws
        /// on non-numeric text.
        /// </summary>
        private void CropTopBox_TextChanged(object sender, EventArgs e) {
            string s = CropTopBox.Text;
            if (s == "") prj.Crop[2] = 0;
            else prj.Crop[2] = Convert.ToInt16(s);
            UpdateVsizeLabel();
        }
        private void CropLeftBox_TextChanged(object sender, EventArgs e) {
            string s = CropLeftBox.Text;
            if (s == "") prj.Crop[0] = 0;
            else prj.Crop[0] = Convert.ToInt16(s);
            UpdateVsizeLabel();
        }
        private void CropRightBox_TextChanged(object sender, EventArgs e) {
            string s = CropRightBox.Text;
            if (s == "") prj.Crop[1] = 0;
            else prj.Crop[1] = Convert.ToInt16(s);
            UpdateVsizeLabel();
        }
        private void CropBottomBox_TextChanged(object sender, EventArgs e) {
            string s = CropBottomBox.Text;
            if (s == "") prj.Crop[3] = 0;
            else prj.Crop[3] = Convert.ToInt16(s);
            UpdateVsizeLabel();
        }
        private void VSizeBox_SelectedIndexChanged(object sender, EventArgs e) {
            prj.OutputSize = VSizeBox.SelectedIndex;
            UpdateVsizeLabel();
        }
        /// <summary>
        /// Picking an AC3 file also proposes an AAC target beside it with the same base name, e.g.
        /// X\a.ac3 gives X\a.m4a; the AAC box's handler keeps prj.AACFile in step.
        /// </summary>
        private void AC3Button_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = sd.LastVideoDir;
            ofd.Filter = "AC3ファイル(*.ac3)|*.ac3|全てのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "処理するAC3ファイルを選択してください。";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK) {
                prj.AC3File = ofd.FileName;
                AC3Box.Text = prj.AC3File;
                prj.AACFile = Path.GetDirectoryName(prj.AC3File) + "\\" + Path.GetFileNameWithoutExtension(prj.AC3File) + ".m4a";
                AACBox.Text = prj.AACFile;
            }
        }
        private void AACBox_TextChanged(object sender, EventArgs e) {
            prj.AACFile = AACBox.Text;
        }
        private void AC3Box_TextChanged(object sender, EventArgs e) {
            prj.AC3File = AC3Box.Text;
        }
        private void button5_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = sd.LastVideoDir;
            ofd.Filter = "AACファイル(*.aac;*.m4a)|*.aac;*.m4a|全てのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "処理するAACファイルを選択してください。";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK) {
                prj.AACFile = ofd.FileName;
                AACBox.Text = prj.AACFile;
            }
        }
        private void MP4Box_TextChanged(object sender, EventArgs e) {
            prj.MP4File = MP4Box.Text;
        }
        /// <summary>
        /// Refuses a job whose project batch path (entry slot 3) or MP4 path (slot 2) equals that
        /// of any queued entry, whatever its status; since jobs enter Qlist only after this check,
        /// the queue holds no two jobs with the same MP4 or batch path.
        /// </summary>
        private bool BatCheck() {
            for (int i = 0; i < Qlist.Count; i++) {
                string[] s = (string[])Qlist[i];
                if (prj.BatFile == s[3] || prj.MP4File == s[2]) return false;
            }
            return true;
        }
        /// <summary>
        /// Queues the current project: writes the .avs script, then the encoder, MP4Box and
        /// optional AC3 batch files into the work folder, and finally appends the job to Qlist and
        /// the ListView together.
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            if (prj.Check() && BatCheck()) {
                // AviSynthスクリプトの作成
                string s,fn;
                // Unless a hand-edited script is stored in prj.AviSynthTxt, the script is
                // generated from plugin loads, the MPEG-2 source from the index file, a TDeint
                // line with the chosen preset's arguments when deinterlacing is checked, and then
                // the extra text from sd.AviSynthText.
                if (prj.AviSynthTxt.Length == 0) {
                    s = "LoadPlugin(\"" + sd.AviSynthDir + "\\plugins\\DGDecode.dll\")\n";
                    if (Interlace.Checked) {
                        s = s + "LoadPlugin(\"" + sd.AviSynthDir + "\\plugins\\TDeint.dll\")\n";
                    }
                    s = s + "DGDecode_MPEG2Source(\"" + prj.DGprj + "\")\n";
                    if (Interlace.Checked) {
                        string[] item = (string[])sd.IMode[prj.DeinterMode];
                        s = s + "TDeint(" + item[1] + ")\n";
                    }
                    s = s + sd.AviSynthText;
                }
                else {
                    s = prj.AviSynthTxt;
                }
                fn = sd.WorkDir + "\\" + prj.Name + ".avs";
                StreamWriter AIF = new StreamWriter(fn);
                AIF.WriteLine(s);
                AIF.Flush();
                AIF.Close();
                // SPR.batの作成
                string avcfi, sprbat;
                // The quoted raw H.264 path is shared by the encoder's -out and MP4Box's -add, so
                // the two batches meet on the same file.
                avcfi = "\"" + sd.WorkDir + "\\" + prj.Name + ".264\"";
                sprbat = "\"" + sd.CriSpursCoderDir + "\\crispurscoder\" -exe=v -in=\"" + fn + "\" -out="
                       + avcfi + " -kbps=" + prj.BitRate[0].ToString();
                // With VBR the rate becomes "average,max", e.g. -kbps=3000,4000; otherwise the
                // single average is sent with CBR rate control.
                if (prj.VBR) sprbat = sprbat + "," + prj.BitRate[1].ToString() + " ";
                else sprbat = sprbat + " -h264_ratectrl=CBR ";
                // Each index in prj picks one fragment from the option tables; an index outside a
                // table's range throws IndexOutOfRangeException here.
                sprbat = sprbat + AspectSet[prj.AspectRatio] + SpursRateSet[prj.FrameRate] + ProcPriSet[prj.ProcPriority]
                       + FileReadSet[prj.FileReader] + YUVConvSet[prj.YUVConv] + HProfileSet[prj.Profile] + HLevelSet[prj.Level]
                       + HEntropySet[prj.Entropy] + HColorSet[prj.Color] + HScanSet[prj.ScanMode];
                // When prj.CropChk() is true the encoder gets -crop=width,height,left,top with the
                // cropped size, e.g. base 1440 x 1080 cropped 32/32/16/0 gives
                // -crop=1376,1064,32,16; otherwise it scales to the full base size, such as
                // -scale=1920,1080.
                if (prj.CropChk()) {
                    sprbat = sprbat + " -crop=" + (Xsize[prj.OutputSize] - prj.Crop[0] - prj.Crop[1]).ToString() + ","
                           + (Ysize[prj.OutputSize] - prj.Crop[2] - prj.Crop[3]).ToString() + "," + prj.Crop[0].ToString()
                           + "," + prj.Crop[2].ToString() + " ";
                }
                else {
                    sprbat = sprbat + "-scale=" + Xsize[prj.OutputSize] + "," + Ysize[prj.OutputSize] + " ";
                }
                if (prj.IDRPicture != 60) {
                    sprbat = sprbat + "-idr_rate=" + prj.IDRPicture.ToString() + " ";
                }
                if (prj.IPicture != 60) {
                    sprbat = sprbat + "-ipic_rate=" + prj.IPicture.ToString() + " ";
                }
                if (prj.BPicture != 1) {
                    sprbat = sprbat + "-bpic_rate=" + prj.BPicture.ToString() + " ";
                }
                if (prj.SPSFreq != 1) {
                    sprbat = sprbat + "-sps_rate=" + prj.SPSFreq.ToString() + " ";
                }
                if (prj.PPSFreq != 1) {
                    sprbat = sprbat + "-pps_rate=" + prj.PPSFreq.ToString() + " ";
                }
                // MP4.batの作成
                string mp4bat;
                string findnero;
                // The MP4 batch first appends the Nero folder to PATH for the rest of that batch
                // run.
                findnero = "path %path%;" + sd.NeroDir + "\n";
                string aacf = prj.AACFile;
                // With delay adjustment on, aacedit writes a shifted copy named after the project
                // with "Delay0.aac" in the work folder, passing prj.Delay as -d, and MP4Box muxes
                // that copy instead of the chosen AAC file.
                if (AacDelayChk.Checked) {
                    aacf = sd.WorkDir + "\\" + prj.Name + "Delay0.aac";
                    findnero = findnero + "\"" + sd.AacEditDir + "\\aacedit\" \"" + prj.AACFile + "\" -o \"" + aacf + "\" -d " + prj.Delay.ToString() + "\n";
                }
                // MP4Box adds the H.264 stream with the frame rate from FrameRate and "#video"
                // selecting its video track, e.g. ":fps=23.976#video", then the audio, into a new
                // MP4.
                mp4bat = findnero + "\"" + sd.MP4BoxDir + "\\mp4box\" -add " + avcfi + ":fps=" + FrameRate[FrameBox.SelectedIndex];
                mp4bat = mp4bat + "#video -cat \"" + aacf + "\" -new \"" + prj.MP4File + "\"";
                //AC3からAACへの変換バッチを作成
                string ac3bat = "";
                string fn2 = "";
                // The AC3 batch takes its paths and quality straight from the text boxes; fn2
                // stays empty when the box is unchecked, which ThreadMethod reads as no audio
                // step.
                if (AC3Check.Checked) {
                    ac3bat = "\"" + sd.Eac3ToDir + "\\eac3to.exe\" \"" + AC3Box.Text + "\" \"" + AACBox.Text + "\" -quality=" + QualityBox.Text;
                    fn2 = sd.WorkDir + "\\AC3-" + prj.Name + ".bat";
                    StreamWriter l2 = new StreamWriter(fn2);
                    l2.WriteLine(ac3bat);
                    l2.Flush();
                    l2.Close();
                }
                //CriSpursCoderの変換バッチを作成
                string fn1 = sd.WorkDir + "\\SPR-" + prj.Name + ".bat";
                StreamWriter l1 = new StreamWriter(fn1);
                l1.WriteLine(sprbat);
                l1.Flush();
                l1.Close();
                //MP4Boxの変換バッチを作成
                string fn3 = sd.WorkDir + "\\MP4-" + prj.Name + ".bat";
                StreamWriter l3 = new StreamWriter(fn3);
                l3.WriteLine(mp4bat);
                l3.Flush();
                l3.Close();

                // qNum grows before the row is added, so the first job is numbered 1; appending
                // the row and the entry together keeps their indexes equal.
                qNum++;

                string logfn = sd.WorkDir + "\\" + prj.Name + ".log";
                Queue.Items.Add(new ListViewItem(new string[] { qNum.ToString(), "未", prj.Name, prj.MP4File }));
                Qlist.Add(new string[] { "未", prj.Name, prj.MP4File, prj.BatFile, fn2, fn1, fn3, logfn });
            }
            else {
                MessageBox.Show("設定が間違っているか、または同一MP4が既にキューに存在します。", "警告!");
            }

        }
        private void オプションToolStripMenuItem_Click(object sender, EventArgs e) {
        }
        private void 環境設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            // The returned settings replace sd only when the dialog ends with OK.
            Configuration c = new Configuration(sd);
            if (c.ShowDialog(this) == DialogResult.OK) {
                sd = c.sd;
                SaveConfig();
            }
        }

        /// <summary>
        /// Lets the user pick the output MP4; MP4Box_TextChanged also mirrors the new path into
        /// prj.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = prj.MP4File;
            sfd.InitialDirectory = Path.GetDirectoryName(prj.MP4File);
            sfd.Filter = "MP4ファイル(*.mp4)|*.mp4|全てのファイル(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "出力するMP4ファイルを指定してください。";

            if (sfd.ShowDialog() == DialogResult.OK) {
                MP4Box.Text = sfd.FileName;
                prj.MP4File = sfd.FileName;
            }
        }

        /// <summary>
        /// The AC3 inputs are usable only while conversion is on; prj.AC3Chk records the choice so
        /// a saved project restores it.
        /// </summary>
        private void AC3Check_CheckedChanged(object sender, EventArgs e) {
            if (AC3Check.Checked) {
                AC3Box.Enabled = true;
                AC3Button.Enabled = true;
                QualityBox.Enabled = true;
            }
            else {
                AC3Box.Enabled = false;
                AC3Button.Enabled = false;
                QualityBox.Enabled = false;
            }
            prj.AC3Chk = AC3Check.Checked;
        }

        /// <summary>
        /// Renaming the project renames its batch in the work folder and the MP4 file while keeping
        /// the MP4's folder: name ep1 with MP4 C:\work\show.mp4 gives C:\work\ep1.mp4.
        /// </summary>
        private void PrjBox_TextChanged(object sender, EventArgs e) {
            prj.Name = PrjBox.Text;
            prj.BatFile = sd.WorkDir + "\\" + prj.Name + ".bat";
            prj.MP4File = Path.GetDirectoryName(MP4Box.Text) + "\\" + prj.Name + ".mp4";
            MP4Box.Text = prj.MP4File;
        }

        /// <summary>
        /// The start button stays disabled until CBtnEnable runs at the end of ThreadMethod, so
        /// only one worker thread processes the queue at a time.
        /// </summary>
        private void ConvertBtn_Click(object sender, EventArgs e) {
            this.ConvertBtn.Enabled = false;
            proc = new Thread(new ThreadStart(this.ThreadMethod));
            proc.Start();
        }
        /// <summary>
        /// The three queue updaters are run on the UI thread through Invoke because they touch the
        /// ListView.
        /// </summary>
        private delegate void QueueDelegate();
        /// <summary>
        /// Marks the job at qStart as in progress in both the ListView row and the Qlist entry; the
        /// array is changed in place and put back at the same index, so queue order is unchanged.
        /// </summary>
        private void DoQueueProc() {
            if (Qlist.Count > 0) {
                Queue.Items[qStart].SubItems[1].Text = "処理中";
                string[] s = Qlist[qStart] as string[];
                s[0] = "処理中";
                Qlist.RemoveAt(qStart);
                Qlist.Insert(qStart, s);
            }
        }
        /// <summary>
        /// Same as DoQueueProc but writes the finished status for the job at qStart.
        /// </summary>
        private void DoneQueueProc() {
            if (Qlist.Count > 0) {
                Queue.Items[qStart].SubItems[1].Text = "完了";
                string[] s = Qlist[qStart] as string[];
                s[0] = "完了";
                Qlist.RemoveAt(qStart);
                Qlist.Insert(qStart, s);
            }
        }
        /// <summary>
        /// Makes and shows a console on the UI thread: under Mono a window that a second thread
        /// draws hangs the X11 driver.
        /// </summary>
        private Form2 NewConsole(string title) {
            return (Form2)this.Invoke(new Func<Form2>(() => { Form2 f = new Form2(title); f.Show(); return f; }));
        }
        private void CBtnEnable() {
            ConvertBtn.Enabled = true;
        }
        /// <summary>
        /// Runs queued jobs in order from qStart until it reaches the end of Qlist, so jobs queued
        /// while it runs are picked up too. For each job it marks it in progress, starts the AC3
        /// batch in a separate cmd process if present, runs the encoder and MP4Box batches through
        /// Form2 consoles, writes the log, marks it done and advances qStart.
        /// </summary>
        private void ThreadMethod() {
            bool com = true;
            while (com) {
                lock (Qlist) if (Qlist.Count <= qStart) {
                    com = false;
                    break;
                }
                this.Invoke(new QueueDelegate(DoQueueProc));
                string spr,mp4;
                ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo();
                // ComSpec names the command interpreter; "/c" makes it run the batch and then
                // exit.
                pInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");
                string[] bt;
                lock (Qlist) bt = Qlist[qStart] as string[];
                Form2 f2s;
                // The audio conversion runs alongside the encoder; its wait comes after the
                // encoder step and before the MP4Box step that muxes its output.
                if (bt[4].Length != 0) {
                    pInfo.Arguments = "/c \"" + bt[4] + "\"";
                    Process p = System.Diagnostics.Process.Start(pInfo);

                    f2s = NewConsole("CriSpursCoder Console");
                    // RunProc's returned text is kept as the encoder section of the log.
                    spr = f2s.RunProc(bt[5]);
                    p.WaitForExit();
                    p.Close();

                }
                else {
                    f2s = NewConsole("CriSpursCoder Console");
                    spr = f2s.RunProc(bt[5]);
                }
                Form2 f2m = NewConsole("MP4Box Console");
                mp4 = f2m.RunProc(bt[6]);
                // The two-second pause keeps both console windows on screen briefly before they
                // are closed and disposed.
                System.Threading.Thread.Sleep(2000);
                this.Invoke(new QueueDelegate(() => { f2s.Close(); f2s.Dispose(); f2m.Close(); f2m.Dispose(); }));
                // ログファイルの作成
                StreamWriter lw = new System.IO.StreamWriter(bt[7],false,System.Text.Encoding.GetEncoding("shift_jis"));
                lw.WriteLine("****  CRI Spurs Coder Log  ***********************");
                lw.WriteLine(spr);
                lw.WriteLine("****  MP4Box Log *********************************");
                lw.WriteLine(mp4);
                lw.Close();
                
                this.Invoke(new QueueDelegate(DoneQueueProc));
                // Moving qStart on lets the check at the top of the loop end the run once it
                // reaches Qlist.Count.
                lock (Qlist) if(Qlist.Count > 0) qStart++;
            }
            this.Invoke(new QueueDelegate(CBtnEnable));
        }
        /// <summary>
        /// Removes row 0 as many times as there are rows, then resets numbering and run position so
        /// the next queued job is number 1 and runs first.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            for(int i = Queue.Items.Count;i>0;i--)Queue.Items.RemoveAt(0);
            qNum = 0; qStart = 0;
            Qlist.Clear();
        }
        private void Queue_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Environment.Exit ends the whole process at once, including a worker thread still
            // running jobs.
            System.Environment.Exit(0);
        }

        private void AspectBox_SelectedIndexChanged(object sender, EventArgs e) {
            prj.AspectRatio = AspectBox.SelectedIndex;
        }

        private void FrameBox_SelectedIndexChanged(object sender, EventArgs e) {
            prj.FrameRate = FrameBox.SelectedIndex;
        }

        /// <summary>
        /// Changing deinterlacing affects the generated script, so a hand-edited script is kept
        /// only with the user's consent: OK stores the option and drops the edited text so queueing
        /// regenerates it, and Cancel puts the checkbox back.
        /// </summary>
        private void Interlace_CheckedChanged(object sender, EventArgs e) {
            if (Privent) return;
            Privent = true;
            if (prj.AviSynthTxt.Length != 0) {
                if (MessageBox.Show("AviSynthスクリプトの編集内容が失われますが、処理を続行しますか？", "注意", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    prj.Deinterlace = Interlace.Checked;
                    prj.AviSynthTxt = "";
                }
                else {
                    Interlace.Checked = prj.Deinterlace;
                }
            }
            else {
                prj.Deinterlace = Interlace.Checked;
            }
            Privent = false;
        }

        /// <summary>
        /// Same confirmation rule as Interlace_CheckedChanged, applied to the preset index.
        /// </summary>
        private void InterlaceMode_SelectedIndexChanged(object sender, EventArgs e) {
            if (Privent) return;
            Privent = true;
            if (prj.AviSynthTxt.Length != 0) {
                if (MessageBox.Show("AviSynthスクリプトの編集内容が失われますが、処理を続行しますか？", "注意", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    prj.DeinterMode = InterlaceMode.SelectedIndex;
                    prj.AviSynthTxt = "";
                }
                else {
                    InterlaceMode.SelectedIndex = prj.DeinterMode;
                }
            }
            else {
                prj.DeinterMode = InterlaceMode.SelectedIndex;
            }
            Privent = false;
        }

        /// <summary>
        /// Same confirmation rule again; prj.SubChk is stored here and saved with the project.
        /// </summary>
        private void SubChk_CheckedChanged(object sender, EventArgs e) {
            if (Privent) return;
            Privent = true;
            if (prj.AviSynthTxt.Length != 0) {
                if (MessageBox.Show("AviSynthスクリプトの編集内容が失われますが、処理を続行しますか？", "注意", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    prj.SubChk = SubChk.Checked;
                    prj.AviSynthTxt = "";
                }
                else {
                    SubChk.Checked = prj.SubChk;
                }
            }
            else {
                prj.SubChk = SubChk.Checked;
            }
            Privent = false;
        }

        private void QualityBox_TextChanged(object sender, EventArgs e) {
            try { prj.AQuality = Convert.ToDouble(QualityBox.Text); }
            catch { prj.AQuality = 0; }
        }

        /// <summary>
        /// Convert.ToInt16 limits the average rate to the 16-bit signed range; empty, non-numeric
        /// or larger text gives 0, as in DelayBox.
        /// </summary>
        private void AvgBitBox_TextChanged(object sender, EventArgs e) {
            try { prj.BitRate[0] = Convert.ToInt16(AvgBitBox.Text); }
            catch { prj.BitRate[0] = 0; }
        }

        /// <summary>
        /// Deletes the selected job only while it is waiting or done, never one in progress. Later
        /// rows are rebuilt from Qlist with number j+1, so deleting row 2 of 4 renumbers old rows 3
        /// and 4 as 2 and 3, and qNum drops by one so the next queued job continues the sequence.
        /// Deleting a row before qStart moves qStart back by one, so the next waiting job still runs;
        /// the lock keeps the worker thread from reading or moving qStart in between.
        /// </summary>
        private void button9_Click(object sender, EventArgs e) {
            if (Queue.SelectedItems.Count > 0 && qNum > 0) {
                int i = Queue.SelectedItems[0].Index;
                string s = ((string[])Qlist[i])[0];
                if (s == "未" || s == "完了") {
                    qNum--;
                    Queue.Items.RemoveAt(i);
                    lock (Qlist) {
                        Qlist.RemoveAt(i);
                        if (i < qStart) qStart--;
                    }
                    for (int j = i; j < Qlist.Count; j++) {
                        Queue.Items.RemoveAt(j);
                        Queue.Items.Insert(j, new ListViewItem(new string[]{(j+1).ToString(),((string[])Qlist[j])[0],
                                                                       ((string[])Qlist[j])[1],((string[])Qlist[j])[2]}));
                    }
                }
            }
        }

        /// <summary>
        /// Writes prj as XML to the chosen file; a failure to write it is shown in an error box.
        /// </summary>
        private void プロジェクトを保存ToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = sd.WorkDir;
            sfd.Filter = "プロジェクトファイル(*.abe)|*.abe|全てのファイル(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "出力するプロジェクトファイルを指定してください。";

            if (sfd.ShowDialog() == DialogResult.OK) {
                string prjname = sfd.FileName;
                XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Project));
                try {
                    using (System.IO.FileStream fs = new System.IO.FileStream(prjname, System.IO.FileMode.Create)) {
                        xs.Serialize(fs,prj);
                    }
                } catch (Exception ex) {
                    MessageBox.Show("プロジェクトを保存できませんでした。\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }

        /// <summary>
        /// Pushes the deserialized project's values into the controls. The video box, the name and
        /// VBR go first, before prj is replaced, so the paths and maximum rate their handlers
        /// derive do not overwrite the saved ones; each later assignment raises that control's
        /// handler, which writes the same value back into the new prj. Privent keeps the loaded
        /// project's own settings from asking about its edited script. Any exception is shown in
        /// an error box, and the remaining controls are left unset.
        /// </summary>
        private void プロジェクトを開くToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = sd.WorkDir;
            ofd.Filter = "プロジェクトファイル(*.abe)|*.abe|全てのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "プロジェクトファイルを指定してください。";

            if (ofd.ShowDialog() == DialogResult.OK) {
                string prjname = ofd.FileName;
                XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Project));
                Privent = true;
                try {
                    Project p;
                    using (System.IO.FileStream fs = new System.IO.FileStream(prjname, System.IO.FileMode.Open)) {
                        p = (Project)xs.Deserialize(fs);
                    }
                    VideoFileBox.Text = p.VideoFull;
                    PrjBox.Text = p.Name;
                    VBRChk.Checked = p.VBR;
                    prj = p;
                    DGProjectBox.Text = prj.DGprj;
                    MP4Box.Text = prj.MP4File;
                    AC3Box.Text = prj.AC3File;
                    AACBox.Text = prj.AACFile;
                    VSizeBox.SelectedIndex = prj.OutputSize;
                    AspectBox.SelectedIndex = prj.AspectRatio;
                    FrameBox.SelectedIndex = prj.FrameRate;
                    Interlace.Checked = prj.Deinterlace;
                    InterlaceMode.SelectedIndex = prj.DeinterMode;
                    AvgBitBox.Text = prj.BitRate[0].ToString();
                    if (prj.VBR) MaxBitBox.Text = prj.BitRate[1].ToString();
                    else MaxBitBox.Text = "";
                    CropLeftBox.Text = prj.Crop[0].ToString();
                    CropRightBox.Text = prj.Crop[1].ToString();
                    CropTopBox.Text = prj.Crop[2].ToString();
                    CropBottomBox.Text = prj.Crop[3].ToString();
                    AC3Check.Checked = prj.AC3Chk;
                    QualityBox.Text = prj.AQuality.ToString();
                    SubChk.Checked = prj.SubChk;
                    UpdateVsizeLabel();
                } catch (Exception ex) {
                    MessageBox.Show("プロジェクトを開けませんでした。\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Privent = false;
            }
        }

        private void SpursEngine初期設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            // This dialog is given sd and edits the application-wide encoder defaults; they
            // replace sd only on OK.
            VideoConfig v = new VideoConfig(sd, "SpursEngine デコード初期設定");
            if(v.ShowDialog(this) == DialogResult.OK){
                sd = v.sd;
                SaveConfig();
            }
        }

        private void button2_Click(object sender, EventArgs e) {
            // The same dialog given prj edits only the current job's encoder settings; they
            // replace prj only on OK.
            VideoConfig v = new VideoConfig(prj, "SpursEngine デコード詳細設定");
            if (v.ShowDialog(this) == DialogResult.OK) {
                prj = v.prj;
            }
        }

        /// <summary>
        /// An empty or unparsable delay becomes 0 ms; button7_Click passes the value to aacedit as
        /// -d.
        /// </summary>
        private void DelayBox_TextChanged(object sender, EventArgs e) {
            if (DelayBox.Text.Length > 0) {
                try { prj.Delay = Convert.ToInt16(DelayBox.Text); }
                catch { prj.Delay = 0; }
            }
            else {
                prj.Delay = 0;
            }
        }

        /// <summary>
        /// Only the box's state follows the checkbox; button7_Click reads the checkbox itself to
        /// decide on the aacedit step.
        /// </summary>
        private void AacDelayChk_CheckedChanged(object sender, EventArgs e) {
            DelayBox.Enabled = AacDelayChk.Checked;
        }

        /// <summary>
        /// The dialog's sd is taken back whatever its result; the preset list is then rebuilt from
        /// sd.IMode and the first preset selected, which goes through
        /// InterlaceMode_SelectedIndexChanged and may ask about discarding an edited script.
        /// </summary>
        private void AviSynth初期設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            AviSynthConfigure a = new AviSynthConfigure(sd);
            a.ShowDialog(this);
            sd = a.sd;
            SaveConfig();
            for (int i = InterlaceMode.Items.Count; i > 0; i--) InterlaceMode.Items.RemoveAt(i-1);
            for (int i = 0; i < sd.IMode.Count; i++) {
                string[] item = (string[])sd.IMode[i];
                InterlaceMode.Items.Add(item[0]);
            }
            InterlaceMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Seeds prj.AviSynthTxt with the same generated script as button7_Click, with CRLF line
        /// ends, if none is stored, then opens the editor. On OK the editor's prj replaces the
        /// current one; on any other result the text is cleared so queueing generates the script
        /// afresh.
        /// </summary>
        private void button8_Click(object sender, EventArgs e) {
            if (prj.AviSynthTxt.Length == 0) {
                string s, fn;
                fn = sd.WorkDir + "\\" + prj.Name + ".avs";
                s = "LoadPlugin(\"" + sd.AviSynthDir + "\\plugins\\DGDecode.dll\")" + Environment.NewLine;
                if (Interlace.Checked) {
                    s = s + "LoadPlugin(\"" + sd.AviSynthDir + "\\plugins\\TDeint.dll\")" + Environment.NewLine;
                }
                s = s + "DGDecode_MPEG2Source(\"" + prj.DGprj + "\")" + Environment.NewLine;
                if (Interlace.Checked) {
                    string[] item = (string[])sd.IMode[prj.DeinterMode];
                    s = s + "TDeint(" + item[1] + ")" + Environment.NewLine;
                }
                s = s + sd.AviSynthText;
                prj.AviSynthTxt = s;
            }
            AviSynthEdit ase = new AviSynthEdit(prj);
            if (ase.ShowDialog(this) == DialogResult.OK) {
                prj = ase.prj;
            }
            else {
                prj.AviSynthTxt = "";
            }
        }

        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e) {
            Help f = new Help();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Typing a path recomputes the same derived names as button3_Click without clearing the
        /// audio fields.
        /// </summary>
        private void VideoFileBox_TextChanged(object sender, EventArgs e) {
                prj.VideoFull = VideoFileBox.Text;
                prj.VideoFile = Path.GetFileName(prj.VideoFull);
                prj.BaseName = Path.GetFileNameWithoutExtension(prj.VideoFile);
                prj.DGprj = Path.GetDirectoryName(prj.VideoFull) + "\\" + prj.BaseName + ".d2v";
                DGProjectBox.Text = prj.DGprj;
                prj.MP4File = sd.WorkDir + "\\" + prj.BaseName + ".mp4";
                MP4Box.Text = prj.MP4File;
                PrjBox.Text = prj.BaseName;
                prj.Name = prj.BaseName;
                prj.BatFile = sd.WorkDir + "\\" + prj.BaseName + ".bat";
        }

        private void DGProjectBox_TextChanged(object sender, EventArgs e) {
            // Lets the user override the derived index-file path that the generated script loads.
            prj.DGprj = DGProjectBox.Text;
        }

        /// <summary>
        /// Turning VBR on proposes a maximum of average plus 1000 kbps, e.g. 3000 gives 4000; the
        /// box stays editable and its handler stores any edited value.
        /// </summary>
        private void VBRChk_CheckedChanged(object sender, EventArgs e) {
            MaxBitBox.Enabled = VBRChk.Checked;
            prj.VBR = VBRChk.Checked;
            if (VBRChk.Checked) {
                prj.BitRate[1] = prj.BitRate[0] + 1000;
                MaxBitBox.Text = prj.BitRate[1].ToString();
            }
            else {
                MaxBitBox.Text = "";
            }
        }

        private void MaxBitBox_TextChanged(object sender, EventArgs e) {
            try { prj.BitRate[1] = Convert.ToInt16(MaxBitBox.Text); }
            catch { prj.BitRate[1] = 0; }
        }

        /// <summary>
        /// Writes sd back to the config file that the constructor reads, so the settings survive a
        /// restart; like the read, a failure is swallowed.
        /// </summary>
        private void SaveConfig() {
            try {
                System.IO.FileStream fs = new System.IO.FileStream(inipath, System.IO.FileMode.Create);
                xs.Serialize(fs, sd);
                fs.Close();
            }
            catch {}
        }
    }
}
