/*
 * 環境設定: edits the tool folders and the work folder of the settings. The text boxes are filled
 * from sd and written back only on OK, so Cancel leaves sd as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Configuration : Form
    {
        public SaveData sd;

        /// <summary>
        /// Fills the eight boxes from sd; other settings of sd, such as LastVideoDir, are neither
        /// shown nor changed here.
        /// </summary>
        public Configuration(SaveData sd) {
            InitializeComponent();
            this.sd = sd;
            DGIndexBox.Text = sd.DGIndexDir;
            AviSynthBox.Text = sd.AviSynthDir;
            SpursCoderBox.Text = sd.CriSpursCoderDir;
            MP4BoxBox.Text = sd.MP4BoxDir;
            NeroBox.Text = sd.NeroDir;
            AacEditBox.Text = sd.AacEditDir;
            Eac3ToBox.Text = sd.Eac3ToDir;
            WorkBox.Text = sd.WorkDir;
        }

        /// <summary>
        /// Writes every box back as typed, empty text included, with no check that a folder exists;
        /// Enter also reaches here through AcceptButton.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e) {
            sd.DGIndexDir = DGIndexBox.Text;
            sd.AviSynthDir = AviSynthBox.Text;
            sd.CriSpursCoderDir = SpursCoderBox.Text;
            sd.MP4BoxDir = MP4BoxBox.Text;
            sd.NeroDir = NeroBox.Text;
            sd.AacEditDir = AacEditBox.Text;
            sd.Eac3ToDir = Eac3ToBox.Text;
            sd.WorkDir = WorkBox.Text;
        }

        /// <summary>
        /// One row per folder: a label and a text box, placed top to bottom.
        /// </summary>
        private TextBox AddRow(string label, int row) {
            // Row r puts the label at y = 15 + 27r and the box at 12 + 27r, so the label text sits
            // level with the box; row 7, the work folder, lands at 204 and 201, above the buttons
            // at 230.
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(12, 15 + row * 27);
            l.AutoSize = true;
            TextBox t = new TextBox();
            t.Location = new Point(148, 12 + row * 27);
            t.Size = new Size(330, 19);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.DGIndexBox = AddRow("DGIndex フォルダ", 0);
            this.AviSynthBox = AddRow("AviSynth フォルダ", 1);
            this.SpursCoderBox = AddRow("CriSpursCoder フォルダ", 2);
            this.MP4BoxBox = AddRow("MP4Box フォルダ", 3);
            this.NeroBox = AddRow("Nero AAC フォルダ", 4);
            this.AacEditBox = AddRow("aacedit フォルダ", 5);
            this.Eac3ToBox = AddRow("eac3to フォルダ", 6);
            this.WorkBox = AddRow("作業フォルダ", 7);
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(322, 230);
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(403, 230);
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.Text = "キャンセル";
            // 
            // Configuration
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(490, 265);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuration";
            this.Text = "環境設定";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set by AddRow in InitializeComponent, one per row in the order shown.
        /// </summary>
        private TextBox DGIndexBox, AviSynthBox, SpursCoderBox, MP4BoxBox, NeroBox, AacEditBox, Eac3ToBox, WorkBox;
        private Button OKBtn, CancelBtn;
    }
}
