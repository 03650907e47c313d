namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトを保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オプションToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.環境設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SpursEngine初期設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AviSynth初期設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button3 = new System.Windows.Forms.Button();
            this.VideoFileBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DGProjectBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.VSizeBox = new System.Windows.Forms.ComboBox();
            this.CropLeftBox = new System.Windows.Forms.TextBox();
            this.CropRightBox = new System.Windows.Forms.TextBox();
            this.CropBottomBox = new System.Windows.Forms.TextBox();
            this.CropTopBox = new System.Windows.Forms.TextBox();
            this.tpBtn = new System.Windows.Forms.Button();
            this.tmBtn = new System.Windows.Forms.Button();
            this.lmBtn = new System.Windows.Forms.Button();
            this.lpBtn = new System.Windows.Forms.Button();
            this.bmBtn = new System.Windows.Forms.Button();
            this.bpBtn = new System.Windows.Forms.Button();
            this.rmBtn = new System.Windows.Forms.Button();
            this.rpBtn = new System.Windows.Forms.Button();
            this.SizeLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.AvgBitBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.MaxBitBox = new System.Windows.Forms.TextBox();
            this.AC3Check = new System.Windows.Forms.CheckBox();
            this.AC3Box = new System.Windows.Forms.TextBox();
            this.AC3Button = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.QualityBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.AACBox = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.Interlace = new System.Windows.Forms.CheckBox();
            this.InterlaceMode = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.AspectBox = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.FrameBox = new System.Windows.Forms.ComboBox();
            this.MP4Box = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.VBRChk = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.SubChk = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AacDelayChk = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DelayBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.PrjBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.ConvertBtn = new System.Windows.Forms.Button();
            this.Queue = new System.Windows.Forms.ListView();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Done = new System.Windows.Forms.ColumnHeader();
            this.ProjectName = new System.Windows.Forms.ColumnHeader();
            this.MP4Name = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(368, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "DGIndex起動";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.オプションToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(971, 26);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトを開くToolStripMenuItem,
            this.プロジェクトを保存ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // プロジェクトを開くToolStripMenuItem
            // 
            this.プロジェクトを開くToolStripMenuItem.Name = "プロジェクトを開くToolStripMenuItem";
            this.プロジェクトを開くToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.プロジェクトを開くToolStripMenuItem.Text = "プロジェクトを開く";
            this.プロジェクトを開くToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトを開くToolStripMenuItem_Click);
            // 
            // プロジェクトを保存ToolStripMenuItem
            // 
            this.プロジェクトを保存ToolStripMenuItem.Name = "プロジェクトを保存ToolStripMenuItem";
            this.プロジェクトを保存ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.プロジェクトを保存ToolStripMenuItem.Text = "プロジェクトを保存";
            this.プロジェクトを保存ToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトを保存ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // オプションToolStripMenuItem
            // 
            this.オプションToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.環境設定ToolStripMenuItem,
            this.SpursEngine初期設定ToolStripMenuItem,
            this.AviSynth初期設定ToolStripMenuItem});
            this.オプションToolStripMenuItem.Name = "オプションToolStripMenuItem";
            this.オプションToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.オプションToolStripMenuItem.Text = "オプション";
            this.オプションToolStripMenuItem.Click += new System.EventHandler(this.オプションToolStripMenuItem_Click);
            // 
            // 環境設定ToolStripMenuItem
            // 
            this.環境設定ToolStripMenuItem.Name = "環境設定ToolStripMenuItem";
            this.環境設定ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.環境設定ToolStripMenuItem.Text = "環境設定";
            this.環境設定ToolStripMenuItem.Click += new System.EventHandler(this.環境設定ToolStripMenuItem_Click);
            // 
            // SpursEngine初期設定ToolStripMenuItem
            // 
            this.SpursEngine初期設定ToolStripMenuItem.Name = "SpursEngine初期設定ToolStripMenuItem";
            this.SpursEngine初期設定ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.SpursEngine初期設定ToolStripMenuItem.Text = "SpursEngine初期設定";
            this.SpursEngine初期設定ToolStripMenuItem.Click += new System.EventHandler(this.SpursEngine初期設定ToolStripMenuItem_Click);
            // 
            // AviSynth初期設定ToolStripMenuItem
            // 
            this.AviSynth初期設定ToolStripMenuItem.Name = "AviSynth初期設定ToolStripMenuItem";
            this.AviSynth初期設定ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.AviSynth初期設定ToolStripMenuItem.Text = "AviSynth初期設定";
            this.AviSynth初期設定ToolStripMenuItem.Click += new System.EventHandler(this.AviSynth初期設定ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            this.ヘルプToolStripMenuItem.Click += new System.EventHandler(this.ヘルプToolStripMenuItem_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(368, 21);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(87, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "参照";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // VideoFileBox
            // 
            this.VideoFileBox.Location = new System.Drawing.Point(166, 23);
            this.VideoFileBox.Name = "VideoFileBox";
            this.VideoFileBox.Size = new System.Drawing.Size(193, 19);
            this.VideoFileBox.TabIndex = 0;
            this.VideoFileBox.TextChanged += new System.EventHandler(this.VideoFileBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(88, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "ビデオ･ファイル";
            // 
            // DGProjectBox
            // 
            this.DGProjectBox.Location = new System.Drawing.Point(166, 48);
            this.DGProjectBox.Name = "DGProjectBox";
            this.DGProjectBox.Size = new System.Drawing.Size(193, 19);
            this.DGProjectBox.TabIndex = 2;
            this.DGProjectBox.TextChanged += new System.EventHandler(this.DGProjectBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "DGIndex プロジェクト･ファイル";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "基本出力サイズ";
            // 
            // VSizeBox
            // 
            this.VSizeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VSizeBox.Items.AddRange(new object[] {
            "720 x 480",
            "640 x 480",
            "1280 x 720",
            "1280 x 1080",
            "1440 x 1080",
            "1920 x 1080"});
            this.VSizeBox.Location = new System.Drawing.Point(98, 22);
            this.VSizeBox.Name = "VSizeBox";
            this.VSizeBox.Size = new System.Drawing.Size(105, 20);
            this.VSizeBox.TabIndex = 8;
            this.VSizeBox.SelectedIndexChanged += new System.EventHandler(this.VSizeBox_SelectedIndexChanged);
            // 
            // CropLeftBox
            // 
            this.CropLeftBox.Location = new System.Drawing.Point(126, 155);
            this.CropLeftBox.Name = "CropLeftBox";
            this.CropLeftBox.Size = new System.Drawing.Size(28, 19);
            this.CropLeftBox.TabIndex = 17;
            this.CropLeftBox.Text = "0";
            this.CropLeftBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CropLeftBox.TextChanged += new System.EventHandler(this.CropLeftBox_TextChanged);
            // 
            // CropRightBox
            // 
            this.CropRightBox.Location = new System.Drawing.Point(276, 155);
            this.CropRightBox.Name = "CropRightBox";
            this.CropRightBox.Size = new System.Drawing.Size(29, 19);
            this.CropRightBox.TabIndex = 18;
            this.CropRightBox.Text = "0";
            this.CropRightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CropRightBox.TextChanged += new System.EventHandler(this.CropRightBox_TextChanged);
            // 
            // CropBottomBox
            // 
            this.CropBottomBox.Location = new System.Drawing.Point(202, 182);
            this.CropBottomBox.Name = "CropBottomBox";
            this.CropBottomBox.Size = new System.Drawing.Size(29, 19);
            this.CropBottomBox.TabIndex = 19;
            this.CropBottomBox.Text = "0";
            this.CropBottomBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CropBottomBox.TextChanged += new System.EventHandler(this.CropBottomBox_TextChanged);
            // 
            // CropTopBox
            // 
            this.CropTopBox.Location = new System.Drawing.Point(201, 130);
            this.CropTopBox.Name = "CropTopBox";
            this.CropTopBox.Size = new System.Drawing.Size(29, 19);
            this.CropTopBox.TabIndex = 16;
            this.CropTopBox.Text = "0";
            this.CropTopBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CropTopBox.TextChanged += new System.EventHandler(this.CropTopBox_TextChanged);
            // 
            // tpBtn
            // 
            this.tpBtn.Location = new System.Drawing.Point(178, 130);
            this.tpBtn.Name = "tpBtn";
            this.tpBtn.Size = new System.Drawing.Size(18, 20);
            this.tpBtn.TabIndex = 25;
            this.tpBtn.TabStop = false;
            this.tpBtn.Text = "+";
            this.tpBtn.UseVisualStyleBackColor = true;
            this.tpBtn.Click += new System.EventHandler(this.tpBtn_Click);
            // 
            // tmBtn
            // 
            this.tmBtn.Location = new System.Drawing.Point(237, 130);
            this.tmBtn.Name = "tmBtn";
            this.tmBtn.Size = new System.Drawing.Size(18, 20);
            this.tmBtn.TabIndex = 26;
            this.tmBtn.TabStop = false;
            this.tmBtn.Text = "-";
            this.tmBtn.UseVisualStyleBackColor = true;
            this.tmBtn.Click += new System.EventHandler(this.tmBtn_Click);
            // 
            // lmBtn
            // 
            this.lmBtn.Location = new System.Drawing.Point(161, 154);
            this.lmBtn.Name = "lmBtn";
            this.lmBtn.Size = new System.Drawing.Size(18, 20);
            this.lmBtn.TabIndex = 28;
            this.lmBtn.TabStop = false;
            this.lmBtn.Text = "-";
            this.lmBtn.UseVisualStyleBackColor = true;
            this.lmBtn.Click += new System.EventHandler(this.lmBtn_Click);
            // 
            // lpBtn
            // 
            this.lpBtn.Location = new System.Drawing.Point(102, 154);
            this.lpBtn.Name = "lpBtn";
            this.lpBtn.Size = new System.Drawing.Size(18, 20);
            this.lpBtn.TabIndex = 27;
            this.lpBtn.TabStop = false;
            this.lpBtn.Text = "+";
            this.lpBtn.UseVisualStyleBackColor = true;
            this.lpBtn.Click += new System.EventHandler(this.lpBtn_Click);
            // 
            // bmBtn
            // 
            this.bmBtn.Location = new System.Drawing.Point(237, 181);
            this.bmBtn.Name = "bmBtn";
            this.bmBtn.Size = new System.Drawing.Size(18, 20);
            this.bmBtn.TabIndex = 30;
            this.bmBtn.TabStop = false;
            this.bmBtn.Text = "-";
            this.bmBtn.UseVisualStyleBackColor = true;
            this.bmBtn.Click += new System.EventHandler(this.bmBtn_Click);
            // 
            // bpBtn
            // 
            this.bpBtn.Location = new System.Drawing.Point(178, 181);
            this.bpBtn.Name = "bpBtn";
            this.bpBtn.Size = new System.Drawing.Size(18, 20);
            this.bpBtn.TabIndex = 29;
            this.bpBtn.TabStop = false;
            this.bpBtn.Text = "+";
            this.bpBtn.UseVisualStyleBackColor = true;
            this.bpBtn.Click += new System.EventHandler(this.bpBtn_Click);
            // 
            // rmBtn
            // 
            this.rmBtn.Location = new System.Drawing.Point(311, 154);
            this.rmBtn.Name = "rmBtn";
            this.rmBtn.Size = new System.Drawing.Size(18, 20);
            this.rmBtn.TabIndex = 32;
            this.rmBtn.TabStop = false;
            this.rmBtn.Text = "-";
            this.rmBtn.UseVisualStyleBackColor = true;
            this.rmBtn.Click += new System.EventHandler(this.rmBtn_Click);
            // 
            // rpBtn
            // 
            this.rpBtn.Location = new System.Drawing.Point(252, 154);
            this.rpBtn.Name = "rpBtn";
            this.rpBtn.Size = new System.Drawing.Size(18, 20);
            this.rpBtn.TabIndex = 31;
            this.rpBtn.TabStop = false;
            this.rpBtn.Text = "+";
            this.rpBtn.UseVisualStyleBackColor = true;
            this.rpBtn.Click += new System.EventHandler(this.rpBtn_Click);
            // 
            // SizeLabel
            // 
            this.SizeLabel.AutoSize = true;
            this.SizeLabel.Location = new System.Drawing.Point(182, 158);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new System.Drawing.Size(67, 12);
            this.SizeLabel.TabIndex = 33;
            this.SizeLabel.Text = "1280 x 1080";
            this.SizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(32, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 34;
            this.label11.Text = "ビット･レート";
            // 
            // AvgBitBox
            // 
            this.AvgBitBox.Location = new System.Drawing.Point(129, 77);
            this.AvgBitBox.Name = "AvgBitBox";
            this.AvgBitBox.Size = new System.Drawing.Size(41, 19);
            this.AvgBitBox.TabIndex = 13;
            this.AvgBitBox.Text = "3000";
            this.AvgBitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AvgBitBox.TextChanged += new System.EventHandler(this.AvgBitBox_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(98, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 36;
            this.label12.Text = "平均";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(177, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 12);
            this.label13.TabIndex = 37;
            this.label13.Text = "Kbps";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(177, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 12);
            this.label14.TabIndex = 40;
            this.label14.Text = "Kbps";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(98, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 39;
            this.label15.Text = "最大";
            // 
            // MaxBitBox
            // 
            this.MaxBitBox.Enabled = false;
            this.MaxBitBox.Location = new System.Drawing.Point(129, 100);
            this.MaxBitBox.Name = "MaxBitBox";
            this.MaxBitBox.Size = new System.Drawing.Size(41, 19);
            this.MaxBitBox.TabIndex = 14;
            this.MaxBitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MaxBitBox.TextChanged += new System.EventHandler(this.MaxBitBox_TextChanged);
            // 
            // AC3Check
            // 
            this.AC3Check.AutoSize = true;
            this.AC3Check.Location = new System.Drawing.Point(16, 24);
            this.AC3Check.Name = "AC3Check";
            this.AC3Check.Size = new System.Drawing.Size(144, 16);
            this.AC3Check.TabIndex = 21;
            this.AC3Check.Text = "AC3 to AAC 変換を行う";
            this.AC3Check.UseVisualStyleBackColor = true;
            this.AC3Check.CheckedChanged += new System.EventHandler(this.AC3Check_CheckedChanged);
            // 
            // AC3Box
            // 
            this.AC3Box.Enabled = false;
            this.AC3Box.Location = new System.Drawing.Point(166, 22);
            this.AC3Box.Name = "AC3Box";
            this.AC3Box.Size = new System.Drawing.Size(193, 19);
            this.AC3Box.TabIndex = 22;
            this.AC3Box.TextChanged += new System.EventHandler(this.AC3Box_TextChanged);
            // 
            // AC3Button
            // 
            this.AC3Button.Enabled = false;
            this.AC3Button.Location = new System.Drawing.Point(368, 18);
            this.AC3Button.Name = "AC3Button";
            this.AC3Button.Size = new System.Drawing.Size(87, 23);
            this.AC3Button.TabIndex = 23;
            this.AC3Button.Text = "参照";
            this.AC3Button.UseVisualStyleBackColor = true;
            this.AC3Button.Click += new System.EventHandler(this.AC3Button_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(55, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 12);
            this.label18.TabIndex = 46;
            this.label18.Text = "変換品質 (0.1-0.99)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // QualityBox
            // 
            this.QualityBox.Enabled = false;
            this.QualityBox.Location = new System.Drawing.Point(166, 47);
            this.QualityBox.Name = "QualityBox";
            this.QualityBox.Size = new System.Drawing.Size(37, 19);
            this.QualityBox.TabIndex = 24;
            this.QualityBox.Text = "0.5";
            this.QualityBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.QualityBox.TextChanged += new System.EventHandler(this.QualityBox_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(93, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 12);
            this.label19.TabIndex = 48;
            this.label19.Text = "AAC ファイル";
            // 
            // AACBox
            // 
            this.AACBox.Location = new System.Drawing.Point(166, 72);
            this.AACBox.Name = "AACBox";
            this.AACBox.Size = new System.Drawing.Size(193, 19);
            this.AACBox.TabIndex = 25;
            this.AACBox.TextChanged += new System.EventHandler(this.AACBox_TextChanged);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(368, 70);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(87, 23);
            this.button5.TabIndex = 26;
            this.button5.Text = "参照";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(368, 22);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(87, 23);
            this.button7.TabIndex = 7;
            this.button7.Text = "キューイング";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // Interlace
            // 
            this.Interlace.AutoSize = true;
            this.Interlace.Location = new System.Drawing.Point(255, 50);
            this.Interlace.Name = "Interlace";
            this.Interlace.Size = new System.Drawing.Size(88, 16);
            this.Interlace.TabIndex = 11;
            this.Interlace.Text = "De-Interlace";
            this.Interlace.UseVisualStyleBackColor = true;
            this.Interlace.CheckedChanged += new System.EventHandler(this.Interlace_CheckedChanged);
            // 
            // InterlaceMode
            // 
            this.InterlaceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InterlaceMode.Location = new System.Drawing.Point(349, 48);
            this.InterlaceMode.Name = "InterlaceMode";
            this.InterlaceMode.Size = new System.Drawing.Size(98, 20);
            this.InterlaceMode.TabIndex = 12;
            this.InterlaceMode.SelectedIndexChanged += new System.EventHandler(this.InterlaceMode_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(274, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 12);
            this.label22.TabIndex = 58;
            this.label22.Text = "アスペクト比";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AspectBox
            // 
            this.AspectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AspectBox.Items.AddRange(new object[] {
            "Auto",
            "4:3",
            "16:9"});
            this.AspectBox.Location = new System.Drawing.Point(349, 23);
            this.AspectBox.Name = "AspectBox";
            this.AspectBox.Size = new System.Drawing.Size(75, 20);
            this.AspectBox.TabIndex = 9;
            this.AspectBox.SelectedIndexChanged += new System.EventHandler(this.AspectBox_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 12);
            this.label23.TabIndex = 60;
            this.label23.Text = "フレーム･レート";
            // 
            // FrameBox
            // 
            this.FrameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrameBox.Items.AddRange(new object[] {
            "23.976",
            "29.97"});
            this.FrameBox.Location = new System.Drawing.Point(98, 48);
            this.FrameBox.Name = "FrameBox";
            this.FrameBox.Size = new System.Drawing.Size(75, 20);
            this.FrameBox.TabIndex = 10;
            this.FrameBox.SelectedIndexChanged += new System.EventHandler(this.FrameBox_SelectedIndexChanged);
            // 
            // MP4Box
            // 
            this.MP4Box.Location = new System.Drawing.Point(166, 73);
            this.MP4Box.Name = "MP4Box";
            this.MP4Box.Size = new System.Drawing.Size(193, 19);
            this.MP4Box.TabIndex = 4;
            this.MP4Box.TextChanged += new System.EventHandler(this.MP4Box_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(63, 76);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(97, 12);
            this.label24.TabIndex = 63;
            this.label24.Text = "出力MP4ファイル名";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.DGProjectBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.MP4Box);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.VideoFileBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(12, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 105);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ファイル選択";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(368, 71);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(87, 23);
            this.button6.TabIndex = 5;
            this.button6.Text = "参照";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.VBRChk);
            this.groupBox2.Controls.Add(this.button8);
            this.groupBox2.Controls.Add(this.SubChk);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.FrameBox);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.AspectBox);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.InterlaceMode);
            this.groupBox2.Controls.Add(this.Interlace);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.MaxBitBox);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.AvgBitBox);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.SizeLabel);
            this.groupBox2.Controls.Add(this.rmBtn);
            this.groupBox2.Controls.Add(this.rpBtn);
            this.groupBox2.Controls.Add(this.bmBtn);
            this.groupBox2.Controls.Add(this.bpBtn);
            this.groupBox2.Controls.Add(this.lmBtn);
            this.groupBox2.Controls.Add(this.lpBtn);
            this.groupBox2.Controls.Add(this.tmBtn);
            this.groupBox2.Controls.Add(this.tpBtn);
            this.groupBox2.Controls.Add(this.CropBottomBox);
            this.groupBox2.Controls.Add(this.CropTopBox);
            this.groupBox2.Controls.Add(this.CropRightBox);
            this.groupBox2.Controls.Add(this.CropLeftBox);
            this.groupBox2.Controls.Add(this.VSizeBox);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(492, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(474, 214);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ビデオ基本設定";
            // 
            // VBRChk
            // 
            this.VBRChk.AutoSize = true;
            this.VBRChk.Location = new System.Drawing.Point(34, 102);
            this.VBRChk.Name = "VBRChk";
            this.VBRChk.Size = new System.Drawing.Size(48, 16);
            this.VBRChk.TabIndex = 63;
            this.VBRChk.Text = "VBR";
            this.VBRChk.UseVisualStyleBackColor = true;
            this.VBRChk.CheckedChanged += new System.EventHandler(this.VBRChk_CheckedChanged);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(349, 182);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(106, 23);
            this.button8.TabIndex = 27;
            this.button8.Text = "AviSynth詳細";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // SubChk
            // 
            this.SubChk.AutoSize = true;
            this.SubChk.Location = new System.Drawing.Point(255, 80);
            this.SubChk.Name = "SubChk";
            this.SubChk.Size = new System.Drawing.Size(189, 16);
            this.SubChk.TabIndex = 15;
            this.SubChk.Text = "字幕付け (sub/idxファイルが必要)";
            this.SubChk.UseVisualStyleBackColor = true;
            this.SubChk.CheckedChanged += new System.EventHandler(this.SubChk_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(349, 153);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 23);
            this.button2.TabIndex = 20;
            this.button2.Text = "SpursEngine詳細";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 62;
            this.label1.Text = "クロップ (16の倍数)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AacDelayChk);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.DelayBox);
            this.groupBox3.Controls.Add(this.AACBox);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.QualityBox);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.AC3Button);
            this.groupBox3.Controls.Add(this.AC3Box);
            this.groupBox3.Controls.Add(this.AC3Check);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Location = new System.Drawing.Point(492, 249);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(474, 131);
            this.groupBox3.TabIndex = 66;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "オーディオ基本設定";
            // 
            // AacDelayChk
            // 
            this.AacDelayChk.AutoSize = true;
            this.AacDelayChk.Location = new System.Drawing.Point(64, 99);
            this.AacDelayChk.Name = "AacDelayChk";
            this.AacDelayChk.Size = new System.Drawing.Size(96, 16);
            this.AacDelayChk.TabIndex = 52;
            this.AacDelayChk.Text = "AAC遅延調整";
            this.AacDelayChk.UseVisualStyleBackColor = true;
            this.AacDelayChk.CheckedChanged += new System.EventHandler(this.AacDelayChk_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(213, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "msec  (aaceditが必要)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DelayBox
            // 
            this.DelayBox.Enabled = false;
            this.DelayBox.Location = new System.Drawing.Point(166, 97);
            this.DelayBox.Name = "DelayBox";
            this.DelayBox.Size = new System.Drawing.Size(41, 19);
            this.DelayBox.TabIndex = 50;
            this.DelayBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DelayBox.TextChanged += new System.EventHandler(this.DelayBox_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.PrjBox);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.button7);
            this.groupBox4.Location = new System.Drawing.Point(12, 140);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(474, 59);
            this.groupBox4.TabIndex = 67;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "プロジェクト";
            // 
            // PrjBox
            // 
            this.PrjBox.Location = new System.Drawing.Point(166, 24);
            this.PrjBox.Name = "PrjBox";
            this.PrjBox.Size = new System.Drawing.Size(193, 19);
            this.PrjBox.TabIndex = 6;
            this.PrjBox.TextChanged += new System.EventHandler(this.PrjBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "プロジェクト名";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button9);
            this.groupBox5.Controls.Add(this.button4);
            this.groupBox5.Controls.Add(this.ConvertBtn);
            this.groupBox5.Controls.Add(this.Queue);
            this.groupBox5.Location = new System.Drawing.Point(12, 205);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(474, 175);
            this.groupBox5.TabIndex = 69;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "変換キュー";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(272, 15);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(87, 23);
            this.button9.TabIndex = 30;
            this.button9.Text = "削除";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(368, 15);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(87, 23);
            this.button4.TabIndex = 29;
            this.button4.Text = "全クリア";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // ConvertBtn
            // 
            this.ConvertBtn.Location = new System.Drawing.Point(6, 15);
            this.ConvertBtn.Name = "ConvertBtn";
            this.ConvertBtn.Size = new System.Drawing.Size(87, 23);
            this.ConvertBtn.TabIndex = 28;
            this.ConvertBtn.Text = "変換開始";
            this.ConvertBtn.UseVisualStyleBackColor = true;
            this.ConvertBtn.Click += new System.EventHandler(this.ConvertBtn_Click);
            // 
            // Queue
            // 
            this.Queue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Num,
            this.Done,
            this.ProjectName,
            this.MP4Name});
            this.Queue.FullRowSelect = true;
            this.Queue.GridLines = true;
            this.Queue.Location = new System.Drawing.Point(6, 44);
            this.Queue.Name = "Queue";
            this.Queue.Size = new System.Drawing.Size(462, 125);
            this.Queue.TabIndex = 0;
            this.Queue.TabStop = false;
            this.Queue.UseCompatibleStateImageBehavior = false;
            this.Queue.View = System.Windows.Forms.View.Details;
            this.Queue.SelectedIndexChanged += new System.EventHandler(this.Queue_SelectedIndexChanged);
            // 
            // Num
            // 
            this.Num.Text = "No.";
            this.Num.Width = 38;
            // 
            // Done
            // 
            this.Done.Text = "完了";
            this.Done.Width = 50;
            // 
            // ProjectName
            // 
            this.ProjectName.Text = "プロジェクト名";
            this.ProjectName.Width = 108;
            // 
            // MP4Name
            // 
            this.MP4Name.Text = "MP4ファイル名";
            this.MP4Name.Width = 239;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 386);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Spurs Media Coder";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロジェクトを開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロジェクトを保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem オプションToolStripMenuItem;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox VideoFileBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DGProjectBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox VSizeBox;
        private System.Windows.Forms.TextBox CropLeftBox;
        private System.Windows.Forms.TextBox CropRightBox;
        private System.Windows.Forms.TextBox CropBottomBox;
        private System.Windows.Forms.TextBox CropTopBox;
        private System.Windows.Forms.Button tpBtn;
        private System.Windows.Forms.Button tmBtn;
        private System.Windows.Forms.Button lmBtn;
        private System.Windows.Forms.Button lpBtn;
        private System.Windows.Forms.Button bmBtn;
        private System.Windows.Forms.Button bpBtn;
        private System.Windows.Forms.Button rmBtn;
        private System.Windows.Forms.Button rpBtn;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox AvgBitBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox MaxBitBox;
        private System.Windows.Forms.CheckBox AC3Check;
        private System.Windows.Forms.TextBox AC3Box;
        private System.Windows.Forms.Button AC3Button;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox QualityBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox AACBox;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox Interlace;
        private System.Windows.Forms.ComboBox InterlaceMode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox AspectBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox FrameBox;
        private System.Windows.Forms.TextBox MP4Box;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripMenuItem 環境設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SpursEngine初期設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AviSynth初期設定ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.CheckBox SubChk;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PrjBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListView Queue;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader ProjectName;
        private System.Windows.Forms.ColumnHeader MP4Name;
        private System.Windows.Forms.Button ConvertBtn;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ColumnHeader Done;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DelayBox;
        private System.Windows.Forms.CheckBox AacDelayChk;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.CheckBox VBRChk;
    }
}
