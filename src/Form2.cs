/*
 * Runs a batch script through the hidden command shell and returns its output. RunProc reads the
 * redirected standard output line by line into the Cnsl text box, then returns the box's whole
 * text, so any text already in the box is included.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class Form2 : Form
    {
        public Form2(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        public string RunProc(string BatFile)
        {
            ProcessStartInfo cmd = new ProcessStartInfo();
            cmd.FileName = System.Environment.GetEnvironmentVariable("ComSpec");	//Path to cmd.exe : C:\Windows\System32\cmd.exe
            // /c makes the shell exit once the script ends, which lets the read loop finish.
            cmd.Arguments = "/c \"" + BatFile + "\"";
            cmd.RedirectStandardInput = false;
            cmd.RedirectStandardOutput = true;
            cmd.UseShellExecute = false;
            cmd.CreateNoWindow = true;

            Process p = System.Diagnostics.Process.Start(cmd);

            string s;
	    // Keeps reading until the process has exited and ReadLine returns null at end of stream;
	    // that final null still appends a bare newline.
	    do
	    {
                s = p.StandardOutput.ReadLine();
                Cnsl.Invoke(new MethodInvoker(() => Cnsl.AppendText(s + Environment.NewLine)));
            }
            while (p.HasExited == false || s != null);

            p.WaitForExit();
            p.Close();

            return Cnsl.Text;
        }

        private void InitializeComponent()
        {
            this.Cnsl = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Cnsl
            // 
            this.Cnsl.BackColor = System.Drawing.Color.Black;
            this.Cnsl.Font = new System.Drawing.Font("HGSｺﾞｼｯｸM", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Cnsl.ForeColor = System.Drawing.Color.White;
            this.Cnsl.Location = new System.Drawing.Point(-1, -2);
            this.Cnsl.Multiline = true;
            this.Cnsl.Name = "Cnsl";
            this.Cnsl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Cnsl.Size = new System.Drawing.Size(326, 263);
            this.Cnsl.TabIndex = 0;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 262);
            this.Controls.Add(this.Cnsl);
            this.Name = "Form2";
            this.Text = "CriSpursCoder Console";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private TextBox Cnsl;

    }
}
