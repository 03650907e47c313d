/*
 * AviSynth初期設定: edits the TDeint presets (sd.IMode) and the text appended to every generated
 * script (sd.AviSynthText). The edits are made on a copy and written into sd only on OK; the last
 * preset cannot be removed, so the De-Interlace list is never left empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class AviSynthConfigure : Form
    {
        public SaveData sd;
        /// <summary>
        /// Working copy of the presets, which the buttons edit and which reaches sd only in
        /// OKBtn_Click; list row i always shows modes[i].
        /// </summary>
        private ArrayList modes;

        public AviSynthConfigure(SaveData sd) {
            InitializeComponent();
            this.sd = sd;
            modes = new ArrayList();
            // Copies the list and each pair, so edits stay out of sd.IMode until OK; only item[0]
            // and item[1] are read.
            foreach (string[] item in sd.IMode) modes.Add(new string[] { item[0], item[1] });
            ShowModes();
            ScriptBox.Text = sd.AviSynthText;
        }

        /// <summary>
        /// Rebuilt from modes after every edit, e.g. {"Bob", "mode=1"} shows as "Bob : mode=1";
        /// clearing the items drops the selection.
        /// </summary>
        private void ShowModes() {
            ModeList.Items.Clear();
            foreach (string[] item in modes) ModeList.Items.Add(item[0] + " : " + item[1]);
        }

        private void ModeList_SelectedIndexChanged(object sender, EventArgs e) {
            // Clearing the list can raise this with no selection, and without this guard modes
            // would be indexed at -1.
            if (ModeList.SelectedIndex < 0) return;
            string[] item = (string[])modes[ModeList.SelectedIndex];
            NameBox.Text = item[0];
            ArgBox.Text = item[1];
        }

        private void AddBtn_Click(object sender, EventArgs e) {
            // An empty name is ignored, but an empty argument and a duplicate name are both
            // accepted.
            if (NameBox.Text.Length == 0) return;
            modes.Add(new string[] { NameBox.Text, ArgBox.Text });
            ShowModes();
        }

        private void ChangeBtn_Click(object sender, EventArgs e) {
            int i = ModeList.SelectedIndex;
            if (i < 0 || NameBox.Text.Length == 0) return;
            modes[i] = new string[] { NameBox.Text, ArgBox.Text };
            ShowModes();
            // Selects the edited row again, since ShowModes cleared the selection; this also
            // reloads the boxes from it.
            ModeList.SelectedIndex = i;
        }

        private void RemoveBtn_Click(object sender, EventArgs e) {
            int i = ModeList.SelectedIndex;
            // Also ignored with nothing selected; after a removal the boxes keep the removed
            // preset's text.
            if (i < 0 || modes.Count <= 1) return;
            modes.RemoveAt(i);
            ShowModes();
        }

        private void OKBtn_Click(object sender, EventArgs e) {
            // Runs before the dialog closes with OK; from here on sd.IMode is this same list, not
            // a copy of it.
            sd.IMode = modes;
            sd.AviSynthText = ScriptBox.Text;
        }

        private void InitializeComponent() {
            this.ModeList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ArgBox = new System.Windows.Forms.TextBox();
            this.AddBtn = new System.Windows.Forms.Button();
            this.ChangeBtn = new System.Windows.Forms.Button();
            this.RemoveBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ScriptBox = new System.Windows.Forms.TextBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ModeList
            // 
            this.ModeList.Location = new System.Drawing.Point(12, 12);
            this.ModeList.Size = new System.Drawing.Size(466, 100);
            this.ModeList.SelectedIndexChanged += new System.EventHandler(this.ModeList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 123);
            this.label1.AutoSize = true;
            this.label1.Text = "名前";
            // 
            // NameBox
            // 
            this.NameBox.Location = new System.Drawing.Point(78, 120);
            this.NameBox.Size = new System.Drawing.Size(400, 19);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 148);
            this.label2.AutoSize = true;
            this.label2.Text = "TDeint引数";
            // 
            // ArgBox
            // 
            this.ArgBox.Location = new System.Drawing.Point(78, 145);
            this.ArgBox.Size = new System.Drawing.Size(400, 19);
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new System.Drawing.Point(241, 170);
            this.AddBtn.Size = new System.Drawing.Size(75, 23);
            this.AddBtn.AutoSize = true;
            this.AddBtn.Text = "追加";
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // ChangeBtn
            // 
            this.ChangeBtn.Location = new System.Drawing.Point(322, 170);
            this.ChangeBtn.Size = new System.Drawing.Size(75, 23);
            this.ChangeBtn.AutoSize = true;
            this.ChangeBtn.Text = "変更";
            this.ChangeBtn.Click += new System.EventHandler(this.ChangeBtn_Click);
            // 
            // RemoveBtn
            // 
            this.RemoveBtn.Location = new System.Drawing.Point(403, 170);
            this.RemoveBtn.Size = new System.Drawing.Size(75, 23);
            this.RemoveBtn.AutoSize = true;
            this.RemoveBtn.Text = "削除";
            this.RemoveBtn.Click += new System.EventHandler(this.RemoveBtn_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 203);
            this.label3.AutoSize = true;
            this.label3.Text = "スクリプトの末尾に追加するテキスト";
            // 
            // ScriptBox
            // 
            this.ScriptBox.AcceptsReturn = true;
            this.ScriptBox.Location = new System.Drawing.Point(12, 220);
            this.ScriptBox.Multiline = true;
            this.ScriptBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ScriptBox.Size = new System.Drawing.Size(466, 100);
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(322, 330);
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(403, 330);
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.Text = "キャンセル";
            // 
            // AviSynthConfigure
            // 
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(490, 365);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ModeList, this.label1, this.NameBox, this.label2, this.ArgBox, this.AddBtn,
                this.ChangeBtn, this.RemoveBtn, this.label3, this.ScriptBox, this.OKBtn, this.CancelBtn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AviSynthConfigure";
            this.Text = "AviSynth初期設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListBox ModeList;
        private Label label1, label2, label3;
        private TextBox NameBox, ArgBox, ScriptBox;
        private Button AddBtn, ChangeBtn, RemoveBtn, OKBtn, CancelBtn;
    }
}
