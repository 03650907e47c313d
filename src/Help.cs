/*
 * ヘルプ: shows the program's name and version, and closes on its button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Help : Form
    {
        public Help() {
            InitializeComponent();
            // The text comes from the assembly's product name and version attributes, joined by
            // two spaces and the word Version.
            NameLabel.Text = Application.ProductName + "  Version " + Application.ProductVersion;
        }

        private void InitializeComponent() {
            this.NameLabel = new System.Windows.Forms.Label();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 20);
            this.NameLabel.Size = new System.Drawing.Size(276, 24);
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Location = new System.Drawing.Point(112, 60);
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.AutoSize = true;
            this.CloseBtn.Text = "閉じる";
            // 
            // Help
            // 
            this.AcceptButton = this.CloseBtn;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(300, 95);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.CloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help";
            this.Text = "ヘルプ";
            this.ResumeLayout(false);
        }

        private Label NameLabel;
        private Button CloseBtn;
    }
}
