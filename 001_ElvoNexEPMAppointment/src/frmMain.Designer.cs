namespace ElvoNex.EPM.Appointment
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pIHIO = new Bunifu.UI.WinForms.BunifuGradientPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbIHIO = new System.Windows.Forms.PictureBox();
            this.lIHIO = new System.Windows.Forms.Label();
            this.bunifuGradientPanel1 = new Bunifu.UI.WinForms.BunifuGradientPanel();
            this.tlpArmy = new System.Windows.Forms.TableLayoutPanel();
            this.pbArmy = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pPaperPrescription = new Bunifu.UI.WinForms.BunifuGradientPanel();
            this.tlpPaperPrescription = new System.Windows.Forms.TableLayoutPanel();
            this.pbPaperPrescription = new System.Windows.Forms.PictureBox();
            this.lPaperPrescription = new System.Windows.Forms.Label();
            this.pTamin = new Bunifu.UI.WinForms.BunifuGradientPanel();
            this.tlpTamin = new System.Windows.Forms.TableLayoutPanel();
            this.pbTamin = new System.Windows.Forms.PictureBox();
            this.lTamin = new System.Windows.Forms.Label();
            this.tlp2 = new System.Windows.Forms.TableLayoutPanel();
            this.lCaption = new DevExpress.XtraEditors.LabelControl();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lClock = new System.Windows.Forms.Label();
            this.lShamsiDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.tlpMain.SuspendLayout();
            this.pIHIO.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIHIO)).BeginInit();
            this.bunifuGradientPanel1.SuspendLayout();
            this.tlpArmy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArmy)).BeginInit();
            this.pPaperPrescription.SuspendLayout();
            this.tlpPaperPrescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPaperPrescription)).BeginInit();
            this.pTamin.SuspendLayout();
            this.tlpTamin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTamin)).BeginInit();
            this.tlp2.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 5;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.11525F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.74863F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.27223F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.74863F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.11525F));
            this.tlpMain.Controls.Add(this.pIHIO, 3, 0);
            this.tlpMain.Controls.Add(this.bunifuGradientPanel1, 1, 2);
            this.tlpMain.Controls.Add(this.pPaperPrescription, 3, 2);
            this.tlpMain.Controls.Add(this.pTamin, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 147);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.76876F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.23124F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.76876F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(1018, 501);
            this.tlpMain.TabIndex = 1006;
            // 
            // pIHIO
            // 
            this.pIHIO.BackColor = System.Drawing.Color.Transparent;
            this.pIHIO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pIHIO.BackgroundImage")));
            this.pIHIO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pIHIO.BorderRadius = 30;
            this.pIHIO.Controls.Add(this.tableLayoutPanel1);
            this.pIHIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pIHIO.GradientBottomLeft = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pIHIO.GradientBottomRight = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pIHIO.GradientTopLeft = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pIHIO.GradientTopRight = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pIHIO.Location = new System.Drawing.Point(109, 3);
            this.pIHIO.Name = "pIHIO";
            this.pIHIO.Quality = 10;
            this.pIHIO.Size = new System.Drawing.Size(337, 199);
            this.pIHIO.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pbIHIO, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lIHIO, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(337, 199);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pbIHIO
            // 
            this.pbIHIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbIHIO.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.Salamat_White;
            this.pbIHIO.Location = new System.Drawing.Point(3, 10);
            this.pbIHIO.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pbIHIO.Name = "pbIHIO";
            this.pbIHIO.Size = new System.Drawing.Size(331, 86);
            this.pbIHIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIHIO.TabIndex = 0;
            this.pbIHIO.TabStop = false;
            this.pbIHIO.Click += new System.EventHandler(this.pbIHIO_Click);
            // 
            // lIHIO
            // 
            this.lIHIO.AutoSize = true;
            this.lIHIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lIHIO.Font = new System.Drawing.Font("Titr", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lIHIO.ForeColor = System.Drawing.Color.Yellow;
            this.lIHIO.Location = new System.Drawing.Point(3, 99);
            this.lIHIO.Name = "lIHIO";
            this.lIHIO.Size = new System.Drawing.Size(331, 100);
            this.lIHIO.TabIndex = 1;
            this.lIHIO.Text = "نسخه الکترونيک بيمه سلامت";
            this.lIHIO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lIHIO.Click += new System.EventHandler(this.pbIHIO_Click);
            // 
            // bunifuGradientPanel1
            // 
            this.bunifuGradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.bunifuGradientPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bunifuGradientPanel1.BackgroundImage")));
            this.bunifuGradientPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bunifuGradientPanel1.BorderRadius = 30;
            this.bunifuGradientPanel1.Controls.Add(this.tlpArmy);
            this.bunifuGradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bunifuGradientPanel1.GradientBottomLeft = System.Drawing.Color.FromArgb(108, 150, 217);
            this.bunifuGradientPanel1.GradientBottomRight = System.Drawing.Color.FromArgb(98, 136, 196);
            this.bunifuGradientPanel1.GradientTopLeft = System.Drawing.Color.FromArgb(98, 136, 196);
            this.bunifuGradientPanel1.GradientTopRight = System.Drawing.Color.FromArgb(108, 150, 217);
            this.bunifuGradientPanel1.Location = new System.Drawing.Point(576, 298);
            this.bunifuGradientPanel1.Name = "bunifuGradientPanel1";
            this.bunifuGradientPanel1.Quality = 10;
            this.bunifuGradientPanel1.Size = new System.Drawing.Size(337, 200);
            this.bunifuGradientPanel1.TabIndex = 6;
            // 
            // tlpArmy
            // 
            this.tlpArmy.ColumnCount = 1;
            this.tlpArmy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpArmy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpArmy.Controls.Add(this.pbArmy, 0, 0);
            this.tlpArmy.Controls.Add(this.label5, 0, 1);
            this.tlpArmy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpArmy.Location = new System.Drawing.Point(0, 0);
            this.tlpArmy.Name = "tlpArmy";
            this.tlpArmy.RowCount = 2;
            this.tlpArmy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArmy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArmy.Size = new System.Drawing.Size(337, 200);
            this.tlpArmy.TabIndex = 0;
            // 
            // pbArmy
            // 
            this.pbArmy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbArmy.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.Army_White;
            this.pbArmy.Location = new System.Drawing.Point(3, 5);
            this.pbArmy.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.pbArmy.Name = "pbArmy";
            this.pbArmy.Size = new System.Drawing.Size(331, 92);
            this.pbArmy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbArmy.TabIndex = 0;
            this.pbArmy.TabStop = false;
            this.pbArmy.Click += new System.EventHandler(this.pbArmy_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Titr", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.ForeColor = System.Drawing.Color.Yellow;
            this.label5.Location = new System.Drawing.Point(3, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(331, 100);
            this.label5.TabIndex = 1;
            this.label5.Text = "نسخه الکترونيک مسلح";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Click += new System.EventHandler(this.pbArmy_Click);
            // 
            // pPaperPrescription
            // 
            this.pPaperPrescription.BackColor = System.Drawing.Color.Transparent;
            this.pPaperPrescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPaperPrescription.BackgroundImage")));
            this.pPaperPrescription.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pPaperPrescription.BorderRadius = 30;
            this.pPaperPrescription.Controls.Add(this.tlpPaperPrescription);
            this.pPaperPrescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaperPrescription.GradientBottomLeft = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pPaperPrescription.GradientBottomRight = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pPaperPrescription.GradientTopLeft = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pPaperPrescription.GradientTopRight = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pPaperPrescription.Location = new System.Drawing.Point(109, 298);
            this.pPaperPrescription.Name = "pPaperPrescription";
            this.pPaperPrescription.Quality = 10;
            this.pPaperPrescription.Size = new System.Drawing.Size(337, 200);
            this.pPaperPrescription.TabIndex = 7;
            // 
            // tlpPaperPrescription
            // 
            this.tlpPaperPrescription.ColumnCount = 1;
            this.tlpPaperPrescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPaperPrescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPaperPrescription.Controls.Add(this.pbPaperPrescription, 0, 0);
            this.tlpPaperPrescription.Controls.Add(this.lPaperPrescription, 0, 1);
            this.tlpPaperPrescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPaperPrescription.Location = new System.Drawing.Point(0, 0);
            this.tlpPaperPrescription.Name = "tlpPaperPrescription";
            this.tlpPaperPrescription.RowCount = 2;
            this.tlpPaperPrescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaperPrescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaperPrescription.Size = new System.Drawing.Size(337, 200);
            this.tlpPaperPrescription.TabIndex = 0;
            // 
            // pbPaperPrescription
            // 
            this.pbPaperPrescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPaperPrescription.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.paper_white_128;
            this.pbPaperPrescription.Location = new System.Drawing.Point(3, 5);
            this.pbPaperPrescription.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.pbPaperPrescription.Name = "pbPaperPrescription";
            this.pbPaperPrescription.Size = new System.Drawing.Size(331, 92);
            this.pbPaperPrescription.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPaperPrescription.TabIndex = 0;
            this.pbPaperPrescription.TabStop = false;
            this.pbPaperPrescription.Click += new System.EventHandler(this.pbPaperPrescription_Click);
            // 
            // lPaperPrescription
            // 
            this.lPaperPrescription.AutoSize = true;
            this.lPaperPrescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lPaperPrescription.Font = new System.Drawing.Font("Titr", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lPaperPrescription.ForeColor = System.Drawing.Color.Yellow;
            this.lPaperPrescription.Location = new System.Drawing.Point(3, 100);
            this.lPaperPrescription.Name = "lPaperPrescription";
            this.lPaperPrescription.Size = new System.Drawing.Size(331, 100);
            this.lPaperPrescription.TabIndex = 1;
            this.lPaperPrescription.Text = "نوبت دهی نسخ کاغذی";
            this.lPaperPrescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPaperPrescription.Click += new System.EventHandler(this.pbPaperPrescription_Click);
            // 
            // pTamin
            // 
            this.pTamin.BackColor = System.Drawing.Color.Transparent;
            this.pTamin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pTamin.BackgroundImage")));
            this.pTamin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pTamin.BorderRadius = 30;
            this.pTamin.Controls.Add(this.tlpTamin);
            this.pTamin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTamin.GradientBottomLeft = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pTamin.GradientBottomRight = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pTamin.GradientTopLeft = System.Drawing.Color.FromArgb(98, 136, 196);
            this.pTamin.GradientTopRight = System.Drawing.Color.FromArgb(108, 150, 217);
            this.pTamin.Location = new System.Drawing.Point(576, 3);
            this.pTamin.Name = "pTamin";
            this.pTamin.Quality = 10;
            this.pTamin.Size = new System.Drawing.Size(337, 199);
            this.pTamin.TabIndex = 3;
            // 
            // tlpTamin
            // 
            this.tlpTamin.ColumnCount = 1;
            this.tlpTamin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTamin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTamin.Controls.Add(this.pbTamin, 0, 0);
            this.tlpTamin.Controls.Add(this.lTamin, 0, 1);
            this.tlpTamin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTamin.Location = new System.Drawing.Point(0, 0);
            this.tlpTamin.Name = "tlpTamin";
            this.tlpTamin.RowCount = 2;
            this.tlpTamin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTamin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTamin.Size = new System.Drawing.Size(337, 199);
            this.tlpTamin.TabIndex = 0;
            // 
            // pbTamin
            // 
            this.pbTamin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbTamin.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.Tamin_White;
            this.pbTamin.Location = new System.Drawing.Point(3, 5);
            this.pbTamin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.pbTamin.Name = "pbTamin";
            this.pbTamin.Size = new System.Drawing.Size(331, 91);
            this.pbTamin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTamin.TabIndex = 0;
            this.pbTamin.TabStop = false;
            this.pbTamin.Click += new System.EventHandler(this.pbTamin_Click);
            // 
            // lTamin
            // 
            this.lTamin.AutoSize = true;
            this.lTamin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lTamin.Font = new System.Drawing.Font("Titr", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lTamin.ForeColor = System.Drawing.Color.Yellow;
            this.lTamin.Location = new System.Drawing.Point(3, 99);
            this.lTamin.Name = "lTamin";
            this.lTamin.Size = new System.Drawing.Size(331, 100);
            this.lTamin.TabIndex = 1;
            this.lTamin.Text = "نسخه الکترونيک تامين";
            this.lTamin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTamin.Click += new System.EventHandler(this.pbTamin_Click);
            // 
            // tlp2
            // 
            this.tlp2.ColumnCount = 1;
            this.tlp2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp2.Controls.Add(this.tlpMain, 0, 2);
            this.tlp2.Controls.Add(this.lCaption, 0, 1);
            this.tlp2.Controls.Add(this.tlpBottom, 0, 3);
            this.tlp2.Controls.Add(this.label1, 0, 0);
            this.tlp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp2.Location = new System.Drawing.Point(0, 40);
            this.tlp2.Name = "tlp2";
            this.tlp2.RowCount = 4;
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.9531F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.9531F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 69.6717F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.4221F));
            this.tlp2.Size = new System.Drawing.Size(1024, 728);
            this.tlp2.TabIndex = 1008;
            // 
            // lCaption
            // 
            this.lCaption.Appearance.Font = new System.Drawing.Font("Titr", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lCaption.Appearance.Options.UseFont = true;
            this.lCaption.Appearance.Options.UseForeColor = true;
            this.lCaption.Appearance.Options.UseTextOptions = true;
            this.lCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lCaption.Location = new System.Drawing.Point(3, 75);
            this.lCaption.Name = "lCaption";
            this.lCaption.Size = new System.Drawing.Size(1018, 66);
            this.lCaption.TabIndex = 1007;
            this.lCaption.Text = "لطفاً گزينه مورد نظر خود را انتخاب نماييد";
            this.lCaption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lCaption_MouseClick);
            // 
            // tlpBottom
            // 
            this.tlpBottom.ColumnCount = 2;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBottom.Controls.Add(this.lClock, 0, 0);
            this.tlpBottom.Controls.Add(this.lShamsiDate, 1, 0);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottom.Location = new System.Drawing.Point(3, 654);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBottom.Size = new System.Drawing.Size(1018, 71);
            this.tlpBottom.TabIndex = 1008;
            // 
            // lClock
            // 
            this.lClock.AutoSize = true;
            this.lClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lClock.Font = new System.Drawing.Font("Titr", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lClock.Location = new System.Drawing.Point(512, 0);
            this.lClock.Name = "lClock";
            this.lClock.Size = new System.Drawing.Size(503, 71);
            this.lClock.TabIndex = 0;
            this.lClock.Text = "-- : -- : --";
            this.lClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lShamsiDate
            // 
            this.lShamsiDate.AutoSize = true;
            this.lShamsiDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lShamsiDate.Font = new System.Drawing.Font("Titr", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lShamsiDate.Location = new System.Drawing.Point(3, 0);
            this.lShamsiDate.Name = "lShamsiDate";
            this.lShamsiDate.Size = new System.Drawing.Size(503, 71);
            this.lShamsiDate.TabIndex = 0;
            this.lShamsiDate.Text = " --/--/ --";
            this.lShamsiDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Titr", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1018, 72);
            this.label1.TabIndex = 1009;
            this.label1.Text = "سيستم نوبت دهي داروخانه  (نمونه)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClock
            // 
            this.timerClock.Enabled = true;
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tlp2);
            this.Name = "frmMain";
            this.Text = "سیستم نوبت دهی نسخ الکترونیک نمونه ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Controls.SetChildIndex(this.tlp2, 0);
            this.tlpMain.ResumeLayout(false);
            this.pIHIO.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIHIO)).EndInit();
            this.bunifuGradientPanel1.ResumeLayout(false);
            this.tlpArmy.ResumeLayout(false);
            this.tlpArmy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArmy)).EndInit();
            this.pPaperPrescription.ResumeLayout(false);
            this.tlpPaperPrescription.ResumeLayout(false);
            this.tlpPaperPrescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPaperPrescription)).EndInit();
            this.pTamin.ResumeLayout(false);
            this.tlpTamin.ResumeLayout(false);
            this.tlpTamin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTamin)).EndInit();
            this.tlp2.ResumeLayout(false);
            this.tlp2.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.tlpBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Bunifu.UI.WinForms.BunifuGradientPanel pTamin;
        private System.Windows.Forms.TableLayoutPanel tlpTamin;
        private System.Windows.Forms.PictureBox pbTamin;
        private System.Windows.Forms.Label lTamin;
        private Bunifu.UI.WinForms.BunifuGradientPanel pIHIO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbIHIO;
        private System.Windows.Forms.Label lIHIO;
        private Bunifu.UI.WinForms.BunifuGradientPanel bunifuGradientPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpArmy;
        private System.Windows.Forms.PictureBox pbArmy;
        private System.Windows.Forms.Label label5;
        private Bunifu.UI.WinForms.BunifuGradientPanel pPaperPrescription;
        private System.Windows.Forms.TableLayoutPanel tlpPaperPrescription;
        private System.Windows.Forms.PictureBox pbPaperPrescription;
        private System.Windows.Forms.Label lPaperPrescription;
        private System.Windows.Forms.TableLayoutPanel tlp2;
        private DevExpress.XtraEditors.LabelControl lCaption;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.Label lClock;
        private System.Windows.Forms.Label lShamsiDate;
        private System.Windows.Forms.Label label1;
    }
}
