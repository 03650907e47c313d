/*
 * SpursEngine初期設定 and SpursEngine詳細: edits the thirteen encoder settings of the SaveData or
 * the Project it is given. Each drop-down lists one of Form1's option tables in the table's order,
 * so its index is the value stored; the settings are written back only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class VideoConfig : Form
    {
        public SaveData sd;
        /// <summary>
        /// Exactly one of sd and prj is set, depending on which constructor is used; OKBtn_Click
        /// writes to sd when it is set, and otherwise to prj.
        /// </summary>
        public Project prj;

        /// <summary>
        /// The field names shared by SaveData and Project, in the order of the drop-downs and then
        /// of the number boxes.
        /// </summary>
        static readonly string[] ListFields = { "ProcPriority", "FileReader", "YUVConv", "Profile", "Level", "Entropy", "Color", "ScanMode" };
        /// <summary>
        /// These names are read and written by reflection, so each must be a public int field of
        /// both classes; a missing one makes GetField return null and the call fail at run time.
        /// </summary>
        static readonly string[] NumFields = { "IDRPicture", "IPicture", "BPicture", "SPSFreq", "PPSFreq" };

        public VideoConfig(SaveData sd, string title) {
            InitializeComponent();
            this.sd = sd;
            this.Text = title;
            LoadValues(sd);
        }

        public VideoConfig(Project prj, string title) {
            InitializeComponent();
            this.prj = prj;
            this.Text = title;
            LoadValues(prj);
        }

        private void LoadValues(object target) {
            for (int i = 0; i < ListFields.Length; i++) {
                // The stored number must be a valid index of the drop-down, or setting
                // SelectedIndex throws.
                Lists[i].SelectedIndex = (int)target.GetType().GetField(ListFields[i]).GetValue(target);
            }
            for (int i = 0; i < NumFields.Length; i++) {
                // A stored value outside 0 to 9999 makes this assignment throw.
                Nums[i].Value = (int)target.GetType().GetField(NumFields[i]).GetValue(target);
            }
        }

        private void OKBtn_Click(object sender, EventArgs e) {
            object target = (sd != null) ? (object)sd : prj;
            for (int i = 0; i < ListFields.Length; i++) {
                target.GetType().GetField(ListFields[i]).SetValue(target, Lists[i].SelectedIndex);
            }
            for (int i = 0; i < NumFields.Length; i++) {
                // Value is a decimal, so it is cast to int before being set on the int field.
                target.GetType().GetField(NumFields[i]).SetValue(target, (int)Nums[i].Value);
            }
        }

        /// <summary>
        /// An option's label is its value after "=", e.g. "-h264_level=3.1 " gives "3.1"; the
        /// empty entry, which sends no option, is shown as 指定なし.
        /// </summary>
        private ComboBox AddList(string label, string[] table, int row) {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string opt in table) {
                // With no '=' IndexOf gives -1 and the whole option is kept, trimmed; the empty
                // entry still takes a row, so the indexes match the table.
                c.Items.Add(opt.Length == 0 ? "指定なし" : opt.Substring(opt.IndexOf('=') + 1).Trim());
            }
            AddRow(label, c, row);
            return c;
        }

        private NumericUpDown AddNum(string label, int row) {
            NumericUpDown n = new NumericUpDown();
            // Minimum stays at 0, and no decimal places are allowed.
            n.Maximum = 9999;
            AddRow(label, n, row);
            return n;
        }

        private void AddRow(string label, Control c, int row) {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(12, 15 + row * 26);
            l.AutoSize = true;
            // Row r puts the label at y = 15 + 26r and the control at 12 + 26r; row 12 gives 327
            // and 324, above the buttons at 352.
            c.Location = new Point(168, 12 + row * 26);
            c.Size = new Size(170, 20);
            this.Controls.Add(l);
            this.Controls.Add(c);
        }

        /// <summary>
        /// The drop-downs and number boxes are built in the order of ListFields and NumFields,
        /// since LoadValues and OKBtn_Click pair them by index.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.Lists = new ComboBox[] {
                AddList("プロセス優先度", Form1.ProcPriSet, 0),
                AddList("ファイル･リーダー", Form1.FileReadSet, 1),
                AddList("YUV変換", Form1.YUVConvSet, 2),
                AddList("H.264 プロファイル", Form1.HProfileSet, 3),
                AddList("H.264 レベル", Form1.HLevelSet, 4),
                AddList("エントロピー符号化", Form1.HEntropySet, 5),
                AddList("色域", Form1.HColorSet, 6),
                AddList("フレーム･スキャン", Form1.HScanSet, 7) };
            this.Nums = new NumericUpDown[] {
                AddNum("IDRピクチャ間隔", 8),
                AddNum("Iピクチャ間隔", 9),
                AddNum("Bピクチャ数", 10),
                AddNum("SPS頻度", 11),
                AddNum("PPS頻度", 12) };
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(182, 352);
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(263, 352);
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.Text = "キャンセル";
            // 
            // VideoConfig
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(350, 387);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoConfig";
            this.ResumeLayout(false);
        }

        private ComboBox[] Lists;
        private NumericUpDown[] Nums;
        private Button OKBtn, CancelBtn;
    }
}
