/*
 * AviSynth詳細: shows the job's script for editing; the edited text is written into
 * prj.AviSynthTxt only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class AviSynthEdit : Form
    {
        public Project prj;

        public AviSynthEdit(Project prj) {
            InitializeComponent();
            this.prj = prj;
            // Shows the stored script as it is; nothing is parsed or checked.
            ScriptBox.Text = prj.AviSynthTxt;
        }

        /// <summary>
        /// Runs only for OK; Cancel closes the dialog with prj untouched, and the text is stored as
        /// typed, tabs and line breaks included.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e) {
            prj.AviSynthTxt = ScriptBox.Text;
        }

        private void InitializeComponent() {
            this.ScriptBox = new System.Windows.Forms.TextBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScriptBox
            // 
            this.ScriptBox.AcceptsReturn = true;
            this.ScriptBox.AcceptsTab = true;
            this.ScriptBox.Location = new System.Drawing.Point(12, 12);
            this.ScriptBox.Multiline = true;
            this.ScriptBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ScriptBox.Size = new System.Drawing.Size(560, 300);
            this.ScriptBox.WordWrap = false;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(416, 322);
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(497, 322);
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.Text = "キャンセル";
            // 
            // AviSynthEdit
            // 
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.ScriptBox);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.Name = "AviSynthEdit";
            this.Text = "AviSynth詳細";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox ScriptBox;
        private Button OKBtn, CancelBtn;
    }
}
