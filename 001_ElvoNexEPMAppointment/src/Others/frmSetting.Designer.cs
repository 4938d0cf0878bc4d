using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using FontAwesome.Sharp;
namespace ElvoNex.EPM.Appointment.Others {
	public partial class frmSetting {
		private System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private System.Windows.Forms.GroupBox gbBottom;
		private FontAwesome.Sharp.IconButton btnCancel;
		private FontAwesome.Sharp.IconButton btnConfirm;
		private PrintDialog PrintDialog = new PrintDialog();
		private XtraTabPage xtraTabPagePrintSetting;
		private GroupControl gcPrinterSetting;
		private Label label11;
		private IconButton btnSelectPrinter;
		private Label lPageSize;
		private Label lPrinterName;
		private Label label13;
		private CheckBox chUseDefaultPrinter;
		private CheckBox chShowPrintPreview;
		private XtraTabPage xtraTabPageDatabaseSetting;
		private XtraTabControl xtcSetting;
		private CheckBox chAppointmentReceiptPrint;
		private CheckBox chOrderedPrescriptionPrint;
		private CheckBox chAppointmentReceiptDigitalCashPrint;
		private XtraTabPage xtraTabPageTamin;
		private XtraTabPage xtraTabPageIHIO;
		private XtraTabPage xtraTabPageArmy;
		private XtraTabPage xtraTabPagePaper;
		private GroupControl groupControlPaper;
		private TextBox txtPaperInactiveReason;
		private CheckBox chPaperActiveStatus;
		private GroupControl groupControlIHIO;
		private TextBox txtIHIOInactiveReason;
		private CheckBox chIHIOActiveStatus;
		private TextBox txtIHIOUsername;
		private Label label2;
		private GroupControl groupControlTamin;
		private TextBox txtTaminInactiveReason;
		private CheckBox chTaminActiveStatus;
		private TextBox txtTaminUsername;
		private Label label1;
		private GroupControl groupControlArmy;
		private TextBox txtArmyInactiveReason;
		private CheckBox chArmyActiveStatus;
		private TextBox txtArmyUsername;
		private Label label9;
		private XtraTabPage xtraTabPageSettings;
		private Label label3;
		private Label label4;
		private TextBox txtIdleTimeout;
		private GroupControl groupControl4;
		private TableLayoutPanel tableLayoutPanelDB;
		private Label lCurrentDatabase;
		private ComboBox cbYears;
		private Label lYearCaption;
		private IconButton btnCheckDatabase;
		private Label lDatabaseInfo;
		private Label label7;
		private Label label14;
		private IconButton btnExit;
		private GroupControl groupControl1;
		private Label label5;
		private Label label10;
		private GroupControl gcSupplementaryInsurance;
		private Label label6;
		private Label label8;
		private CheckBox chActiveSupplementaryInsurance;
		private TextBox txtInsuranceName;
		private Label label12;
		private ListBoxControl lbSupplementaryInsurance;
		private IconButton btnAddInsurance;
		private IconButton btnRemoveInsurance;
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
			this.gbBottom = new System.Windows.Forms.GroupBox();
			this.btnCancel = new FontAwesome.Sharp.IconButton();
			this.btnConfirm = new FontAwesome.Sharp.IconButton();
			this.xtraTabPagePrintSetting = new DevExpress.XtraTab.XtraTabPage();
			this.gcPrinterSetting = new DevExpress.XtraEditors.GroupControl();
			this.label11 = new System.Windows.Forms.Label();
			this.btnSelectPrinter = new FontAwesome.Sharp.IconButton();
			this.lPageSize = new System.Windows.Forms.Label();
			this.lPrinterName = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.chUseDefaultPrinter = new System.Windows.Forms.CheckBox();
			this.chAppointmentReceiptDigitalCashPrint = new System.Windows.Forms.CheckBox();
			this.chAppointmentReceiptPrint = new System.Windows.Forms.CheckBox();
			this.chOrderedPrescriptionPrint = new System.Windows.Forms.CheckBox();
			this.chShowPrintPreview = new System.Windows.Forms.CheckBox();
			this.xtraTabPageDatabaseSetting = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanelDB = new System.Windows.Forms.TableLayoutPanel();
			this.lCurrentDatabase = new System.Windows.Forms.Label();
			this.cbYears = new System.Windows.Forms.ComboBox();
			this.lYearCaption = new System.Windows.Forms.Label();
			this.btnCheckDatabase = new FontAwesome.Sharp.IconButton();
			this.lDatabaseInfo = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.xtcSetting = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageSettings = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.label5 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtIdleTimeout = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.gcSupplementaryInsurance = new DevExpress.XtraEditors.GroupControl();
			this.btnRemoveInsurance = new FontAwesome.Sharp.IconButton();
			this.txtInsuranceName = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnAddInsurance = new FontAwesome.Sharp.IconButton();
			this.lbSupplementaryInsurance = new DevExpress.XtraEditors.ListBoxControl();
			this.chActiveSupplementaryInsurance = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnExit = new FontAwesome.Sharp.IconButton();
			this.xtraTabPageTamin = new DevExpress.XtraTab.XtraTabPage();
			this.groupControlTamin = new DevExpress.XtraEditors.GroupControl();
			this.txtTaminInactiveReason = new System.Windows.Forms.TextBox();
			this.chTaminActiveStatus = new System.Windows.Forms.CheckBox();
			this.txtTaminUsername = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.xtraTabPageIHIO = new DevExpress.XtraTab.XtraTabPage();
			this.groupControlIHIO = new DevExpress.XtraEditors.GroupControl();
			this.txtIHIOInactiveReason = new System.Windows.Forms.TextBox();
			this.chIHIOActiveStatus = new System.Windows.Forms.CheckBox();
			this.txtIHIOUsername = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.xtraTabPageArmy = new DevExpress.XtraTab.XtraTabPage();
			this.groupControlArmy = new DevExpress.XtraEditors.GroupControl();
			this.txtArmyInactiveReason = new System.Windows.Forms.TextBox();
			this.chArmyActiveStatus = new System.Windows.Forms.CheckBox();
			this.txtArmyUsername = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.xtraTabPagePaper = new DevExpress.XtraTab.XtraTabPage();
			this.groupControlPaper = new DevExpress.XtraEditors.GroupControl();
			this.txtPaperInactiveReason = new System.Windows.Forms.TextBox();
			this.chPaperActiveStatus = new System.Windows.Forms.CheckBox();
			this.gbBottom.SuspendLayout();
			this.xtraTabPagePrintSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcPrinterSetting)).BeginInit();
			this.gcPrinterSetting.SuspendLayout();
			this.xtraTabPageDatabaseSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			this.tableLayoutPanelDB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtcSetting)).BeginInit();
			this.xtcSetting.SuspendLayout();
			this.xtraTabPageSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcSupplementaryInsurance)).BeginInit();
			this.gcSupplementaryInsurance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbSupplementaryInsurance)).BeginInit();
			this.xtraTabPageTamin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlTamin)).BeginInit();
			this.groupControlTamin.SuspendLayout();
			this.xtraTabPageIHIO.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlIHIO)).BeginInit();
			this.groupControlIHIO.SuspendLayout();
			this.xtraTabPageArmy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlArmy)).BeginInit();
			this.groupControlArmy.SuspendLayout();
			this.xtraTabPagePaper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlPaper)).BeginInit();
			this.groupControlPaper.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbBottom
			// 
			this.gbBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(51)))),
				((int)(((byte)(64)))));
			this.gbBottom.Controls.Add(this.btnCancel);
			this.gbBottom.Controls.Add(this.btnConfirm);
			this.gbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.gbBottom.Location = new System.Drawing.Point(0, 602);
			this.gbBottom.Name = "gbBottom";
			this.gbBottom.Size = new System.Drawing.Size(597, 48);
			this.gbBottom.TabIndex = 1004;
			this.gbBottom.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("Titr", 11.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnCancel.IconChar = FontAwesome.Sharp.IconChar.ChevronCircleLeft;
			this.btnCancel.IconColor = System.Drawing.Color.White;
			this.btnCancel.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnCancel.IconSize = 38;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnCancel.Location = new System.Drawing.Point(5, 4);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(47, 41);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnConfirm
			// 
			this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(176)))),
				((int)(((byte)(137)))));
			this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnConfirm.FlatAppearance.BorderSize = 0;
			this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfirm.Font = new System.Drawing.Font("Titr", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnConfirm.ForeColor = System.Drawing.Color.White;
			this.btnConfirm.IconChar = FontAwesome.Sharp.IconChar.CheckSquare;
			this.btnConfirm.IconColor = System.Drawing.Color.White;
			this.btnConfirm.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnConfirm.IconSize = 37;
			this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfirm.Location = new System.Drawing.Point(411, 4);
			this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnConfirm.Size = new System.Drawing.Size(160, 39);
			this.btnConfirm.TabIndex = 0;
			this.btnConfirm.Text = "تاييد و ثبت";
			this.btnConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConfirm.UseVisualStyleBackColor = false;
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// xtraTabPagePrintSetting
			// 
			this.xtraTabPagePrintSetting.Controls.Add(this.gcPrinterSetting);
			this.xtraTabPagePrintSetting.Controls.Add(this.chUseDefaultPrinter);
			this.xtraTabPagePrintSetting.Controls.Add(this.chAppointmentReceiptDigitalCashPrint);
			this.xtraTabPagePrintSetting.Controls.Add(this.chAppointmentReceiptPrint);
			this.xtraTabPagePrintSetting.Controls.Add(this.chOrderedPrescriptionPrint);
			this.xtraTabPagePrintSetting.Controls.Add(this.chShowPrintPreview);
			this.xtraTabPagePrintSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPagePrintSetting.ImageOptions.Image")));
			this.xtraTabPagePrintSetting.Name = "xtraTabPagePrintSetting";
			this.xtraTabPagePrintSetting.Size = new System.Drawing.Size(551, 560);
			// 
			// gcPrinterSetting
			// 
			this.gcPrinterSetting.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.gcPrinterSetting.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.gcPrinterSetting.Appearance.Options.UseBackColor = true;
			this.gcPrinterSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.gcPrinterSetting.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.gcPrinterSetting.Controls.Add(this.label11);
			this.gcPrinterSetting.Controls.Add(this.btnSelectPrinter);
			this.gcPrinterSetting.Controls.Add(this.lPageSize);
			this.gcPrinterSetting.Controls.Add(this.lPrinterName);
			this.gcPrinterSetting.Controls.Add(this.label13);
			this.gcPrinterSetting.Enabled = false;
			this.gcPrinterSetting.Location = new System.Drawing.Point(15, 94);
			this.gcPrinterSetting.LookAndFeel.SkinName = "Office 2010 Blue";
			this.gcPrinterSetting.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gcPrinterSetting.Margin = new System.Windows.Forms.Padding(10);
			this.gcPrinterSetting.Name = "gcPrinterSetting";
			this.gcPrinterSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gcPrinterSetting.Size = new System.Drawing.Size(516, 226);
			this.gcPrinterSetting.TabIndex = 1042;
			this.gcPrinterSetting.Text = "مشخصات چاپگر انتخابی";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(19, 149);
			this.label11.Name = "label11";
			this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label11.Size = new System.Drawing.Size(41, 19);
			this.label11.TabIndex = 6;
			this.label11.Text = "Size :";
			// 
			// btnSelectPrinter
			// 
			this.btnSelectPrinter.Anchor =
				((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
				                                      System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(123)))),
				((int)(((byte)(170)))));
			this.btnSelectPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectPrinter.FlatAppearance.BorderSize = 0;
			this.btnSelectPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectPrinter.Font = new System.Drawing.Font("Titr", 12.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnSelectPrinter.ForeColor = System.Drawing.Color.White;
			this.btnSelectPrinter.IconChar = FontAwesome.Sharp.IconChar.Print;
			this.btnSelectPrinter.IconColor = System.Drawing.Color.White;
			this.btnSelectPrinter.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnSelectPrinter.IconSize = 39;
			this.btnSelectPrinter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectPrinter.Location = new System.Drawing.Point(140, 31);
			this.btnSelectPrinter.Margin = new System.Windows.Forms.Padding(0);
			this.btnSelectPrinter.Name = "btnSelectPrinter";
			this.btnSelectPrinter.Size = new System.Drawing.Size(297, 44);
			this.btnSelectPrinter.TabIndex = 1003;
			this.btnSelectPrinter.Text = "انتخاب چاپگر و تنظيمات چاپ";
			this.btnSelectPrinter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectPrinter.UseVisualStyleBackColor = false;
			this.btnSelectPrinter.Click += new System.EventHandler(this.btnSelectPrinter_Click);
			// 
			// lPageSize
			// 
			this.lPageSize.BackColor = System.Drawing.Color.Transparent;
			this.lPageSize.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lPageSize.ForeColor = System.Drawing.Color.Navy;
			this.lPageSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lPageSize.Location = new System.Drawing.Point(67, 146);
			this.lPageSize.Name = "lPageSize";
			this.lPageSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lPageSize.Size = new System.Drawing.Size(416, 25);
			this.lPageSize.TabIndex = 6;
			// 
			// lPrinterName
			// 
			this.lPrinterName.BackColor = System.Drawing.Color.Transparent;
			this.lPrinterName.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lPrinterName.ForeColor = System.Drawing.Color.Navy;
			this.lPrinterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lPrinterName.Location = new System.Drawing.Point(67, 96);
			this.lPrinterName.Name = "lPrinterName";
			this.lPrinterName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lPrinterName.Size = new System.Drawing.Size(416, 25);
			this.lPrinterName.TabIndex = 6;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(19, 99);
			this.label13.Name = "label13";
			this.label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label13.Size = new System.Drawing.Size(53, 19);
			this.label13.TabIndex = 6;
			this.label13.Text = "Name :";
			// 
			// chUseDefaultPrinter
			// 
			this.chUseDefaultPrinter.AutoSize = true;
			this.chUseDefaultPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chUseDefaultPrinter.Font = new System.Drawing.Font("IRAN Sans", 12.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chUseDefaultPrinter.ForeColor = System.Drawing.Color.Navy;
			this.chUseDefaultPrinter.Location = new System.Drawing.Point(115, 37);
			this.chUseDefaultPrinter.Name = "chUseDefaultPrinter";
			this.chUseDefaultPrinter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chUseDefaultPrinter.Size = new System.Drawing.Size(410, 30);
			this.chUseDefaultPrinter.TabIndex = 1040;
			this.chUseDefaultPrinter.Text = "استفاده از چاپگر پیش فرض نصب شده  ( default printer ) ";
			this.chUseDefaultPrinter.UseVisualStyleBackColor = true;
			this.chUseDefaultPrinter.CheckedChanged +=
				new System.EventHandler(this.chUseDefaultPrinter_CheckedChanged);
			// 
			// chAppointmentReceiptDigitalCashPrint
			// 
			this.chAppointmentReceiptDigitalCashPrint.AutoSize = true;
			this.chAppointmentReceiptDigitalCashPrint.Checked = global::ElvoNex.EPM.Appointment.Properties.Settings.Default.DigitalCashPrint;
			this.chAppointmentReceiptDigitalCashPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chAppointmentReceiptDigitalCashPrint.DataBindings.Add(new System.Windows.Forms.Binding("Checked",
				global::ElvoNex.EPM.Appointment.Properties.Settings.Default, "DigitalCashPrint", true,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chAppointmentReceiptDigitalCashPrint.Font = new System.Drawing.Font("IRAN Sans", 12.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chAppointmentReceiptDigitalCashPrint.ForeColor = System.Drawing.Color.Navy;
			this.chAppointmentReceiptDigitalCashPrint.Location = new System.Drawing.Point(263, 436);
			this.chAppointmentReceiptDigitalCashPrint.Name = "chAppointmentReceiptDigitalCashPrint";
			this.chAppointmentReceiptDigitalCashPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chAppointmentReceiptDigitalCashPrint.Size = new System.Drawing.Size(253, 30);
			this.chAppointmentReceiptDigitalCashPrint.TabIndex = 1041;
			this.chAppointmentReceiptDigitalCashPrint.Text = "چاپ فيش صندوق دیجیتال فعال باشد";
			this.chAppointmentReceiptDigitalCashPrint.UseVisualStyleBackColor = true;
			// 
			// chAppointmentReceiptPrint
			// 
			this.chAppointmentReceiptPrint.AutoSize = true;
			this.chAppointmentReceiptPrint.Checked = global::ElvoNex.EPM.Appointment.Properties.Settings.Default.PrintAppointmentPaperReceipt;
			this.chAppointmentReceiptPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chAppointmentReceiptPrint.Font = new System.Drawing.Font("IRAN Sans", 12.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chAppointmentReceiptPrint.ForeColor = System.Drawing.Color.Navy;
			this.chAppointmentReceiptPrint.Location = new System.Drawing.Point(115, 487);
			this.chAppointmentReceiptPrint.Name = "chAppointmentReceiptPrint";
			this.chAppointmentReceiptPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chAppointmentReceiptPrint.Size = new System.Drawing.Size(227, 30);
			this.chAppointmentReceiptPrint.TabIndex = 1041;
			this.chAppointmentReceiptPrint.Text = "چاپ فيش نسخ کاغذی فعال باشد";
			this.chAppointmentReceiptPrint.UseVisualStyleBackColor = true;
			this.chAppointmentReceiptPrint.Visible = false;
			// 
			// chOrderedPrescriptionPrint
			// 
			this.chOrderedPrescriptionPrint.AutoSize = true;
			this.chOrderedPrescriptionPrint.Checked = global::ElvoNex.EPM.Appointment.Properties.Settings.Default.PrintOrderedPrescription;
			this.chOrderedPrescriptionPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chOrderedPrescriptionPrint.DataBindings.Add(new System.Windows.Forms.Binding("Checked",
				global::ElvoNex.EPM.Appointment.Properties.Settings.Default, "PrintOrderedPrescription", true,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chOrderedPrescriptionPrint.Font = new System.Drawing.Font("IRAN Sans", 12.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chOrderedPrescriptionPrint.ForeColor = System.Drawing.Color.Navy;
			this.chOrderedPrescriptionPrint.Location = new System.Drawing.Point(271, 391);
			this.chOrderedPrescriptionPrint.Name = "chOrderedPrescriptionPrint";
			this.chOrderedPrescriptionPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chOrderedPrescriptionPrint.Size = new System.Drawing.Size(245, 30);
			this.chOrderedPrescriptionPrint.TabIndex = 1041;
			this.chOrderedPrescriptionPrint.Text = "چاپ نسخه تجويزی پزشک فعال باشد";
			this.chOrderedPrescriptionPrint.UseVisualStyleBackColor = true;
			// 
			// chShowPrintPreview
			// 
			this.chShowPrintPreview.Checked = global::ElvoNex.EPM.Appointment.Properties.Settings.Default.PrintPreview;
			this.chShowPrintPreview.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chShowPrintPreview.DataBindings.Add(new System.Windows.Forms.Binding("Checked",
				global::ElvoNex.EPM.Appointment.Properties.Settings.Default, "PrintPreview", true,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chShowPrintPreview.Font = new System.Drawing.Font("IRAN Sans", 12.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chShowPrintPreview.ForeColor = System.Drawing.Color.Navy;
			this.chShowPrintPreview.Location = new System.Drawing.Point(169, 346);
			this.chShowPrintPreview.Name = "chShowPrintPreview";
			this.chShowPrintPreview.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chShowPrintPreview.Size = new System.Drawing.Size(347, 33);
			this.chShowPrintPreview.TabIndex = 1041;
			this.chShowPrintPreview.Text = "پيش نمايش چاپ فعال باشد ( print preview )";
			this.chShowPrintPreview.UseVisualStyleBackColor = true;
			// 
			// xtraTabPageDatabaseSetting
			// 
			this.xtraTabPageDatabaseSetting.Controls.Add(this.groupControl4);
			this.xtraTabPageDatabaseSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPageDatabaseSetting.ImageOptions.Image")));
			this.xtraTabPageDatabaseSetting.Name = "xtraTabPageDatabaseSetting";
			this.xtraTabPageDatabaseSetting.Size = new System.Drawing.Size(551, 560);
			// 
			// groupControl4
			// 
			this.groupControl4.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControl4.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControl4.Appearance.Options.UseBackColor = true;
			this.groupControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControl4.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControl4.Controls.Add(this.tableLayoutPanelDB);
			this.groupControl4.Location = new System.Drawing.Point(11, 24);
			this.groupControl4.LookAndFeel.SkinName = "Office 2010 Silver";
			this.groupControl4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControl4.Margin = new System.Windows.Forms.Padding(10);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Padding = new System.Windows.Forms.Padding(10);
			this.groupControl4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControl4.Size = new System.Drawing.Size(527, 516);
			this.groupControl4.TabIndex = 1004;
			this.groupControl4.Text = "دیتابیس نرم افزار";
			// 
			// tableLayoutPanelDB
			// 
			this.tableLayoutPanelDB.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanelDB.ColumnCount = 1;
			this.tableLayoutPanelDB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
				System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelDB.Controls.Add(this.lCurrentDatabase, 0, 3);
			this.tableLayoutPanelDB.Controls.Add(this.cbYears, 0, 5);
			this.tableLayoutPanelDB.Controls.Add(this.lYearCaption, 0, 4);
			this.tableLayoutPanelDB.Controls.Add(this.btnCheckDatabase, 0, 6);
			this.tableLayoutPanelDB.Controls.Add(this.lDatabaseInfo, 0, 1);
			this.tableLayoutPanelDB.Controls.Add(this.label7, 0, 0);
			this.tableLayoutPanelDB.Controls.Add(this.label14, 0, 2);
			this.tableLayoutPanelDB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelDB.Location = new System.Drawing.Point(12, 31);
			this.tableLayoutPanelDB.Name = "tableLayoutPanelDB";
			this.tableLayoutPanelDB.RowCount = 7;
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				12.57838F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				12.74999F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				13.82542F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				12.74999F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				12.57839F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				12.74999F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
				22.76784F));
			this.tableLayoutPanelDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,
				20F));
			this.tableLayoutPanelDB.Size = new System.Drawing.Size(503, 473);
			this.tableLayoutPanelDB.TabIndex = 7;
			// 
			// lCurrentDatabase
			// 
			this.lCurrentDatabase.Anchor =
				((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left |
				                                      System.Windows.Forms.AnchorStyles.Right)));
			this.lCurrentDatabase.BackColor = System.Drawing.Color.Transparent;
			this.lCurrentDatabase.Font = new System.Drawing.Font("Titr", 14.25F, System.Drawing.FontStyle.Bold);
			this.lCurrentDatabase.ForeColor = System.Drawing.Color.Navy;
			this.lCurrentDatabase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lCurrentDatabase.Location = new System.Drawing.Point(3, 198);
			this.lCurrentDatabase.Name = "lCurrentDatabase";
			this.lCurrentDatabase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lCurrentDatabase.Size = new System.Drawing.Size(497, 32);
			this.lCurrentDatabase.TabIndex = 3;
			this.lCurrentDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbYears
			// 
			this.cbYears.Anchor =
				((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left |
				                                      System.Windows.Forms.AnchorStyles.Right)));
			this.cbYears.BackColor = System.Drawing.Color.White;
			this.cbYears.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbYears.Font = new System.Drawing.Font("Koodak", 15F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cbYears.ForeColor = System.Drawing.Color.Navy;
			this.cbYears.FormattingEnabled = true;
			this.cbYears.Location = new System.Drawing.Point(3, 312);
			this.cbYears.Name = "cbYears";
			this.cbYears.Size = new System.Drawing.Size(497, 42);
			this.cbYears.TabIndex = 4;
			// 
			// lYearCaption
			// 
			this.lYearCaption.BackColor = System.Drawing.Color.Transparent;
			this.lYearCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lYearCaption.Font = new System.Drawing.Font("Koodak", 11.5F, System.Drawing.FontStyle.Bold);
			this.lYearCaption.ForeColor = System.Drawing.Color.Navy;
			this.lYearCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lYearCaption.Location = new System.Drawing.Point(3, 274);
			this.lYearCaption.Margin = new System.Windows.Forms.Padding(3, 30, 3, 0);
			this.lYearCaption.Name = "lYearCaption";
			this.lYearCaption.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lYearCaption.Size = new System.Drawing.Size(497, 29);
			this.lYearCaption.TabIndex = 3;
			this.lYearCaption.Text = "انتخاب و تعويض سال مالی  :";
			// 
			// btnCheckDatabase
			// 
			this.btnCheckDatabase.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCheckDatabase.BackColor = System.Drawing.Color.SteelBlue;
			this.btnCheckDatabase.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCheckDatabase.FlatAppearance.BorderSize = 0;
			this.btnCheckDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckDatabase.Font = new System.Drawing.Font("Titr", 12.5F, System.Drawing.FontStyle.Bold);
			this.btnCheckDatabase.ForeColor = System.Drawing.Color.White;
			this.btnCheckDatabase.IconChar = FontAwesome.Sharp.IconChar.Database;
			this.btnCheckDatabase.IconColor = System.Drawing.Color.White;
			this.btnCheckDatabase.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnCheckDatabase.IconSize = 38;
			this.btnCheckDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckDatabase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCheckDatabase.Location = new System.Drawing.Point(82, 391);
			this.btnCheckDatabase.Margin = new System.Windows.Forms.Padding(0);
			this.btnCheckDatabase.Name = "btnCheckDatabase";
			this.btnCheckDatabase.Size = new System.Drawing.Size(340, 53);
			this.btnCheckDatabase.TabIndex = 5;
			this.btnCheckDatabase.Text = "بررسي صحت و اتصال به سال مالي انتخابي";
			this.btnCheckDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCheckDatabase.UseVisualStyleBackColor = false;
			this.btnCheckDatabase.Click += new System.EventHandler(this.btnCheckDatabase_Click);
			// 
			// lDatabaseInfo
			// 
			this.lDatabaseInfo.AutoSize = true;
			this.lDatabaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lDatabaseInfo.Font = new System.Drawing.Font("Titr", 18F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lDatabaseInfo.ForeColor = System.Drawing.Color.Navy;
			this.lDatabaseInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lDatabaseInfo.Location = new System.Drawing.Point(3, 59);
			this.lDatabaseInfo.Name = "lDatabaseInfo";
			this.lDatabaseInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lDatabaseInfo.Size = new System.Drawing.Size(497, 60);
			this.lDatabaseInfo.TabIndex = 6;
			this.lDatabaseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Koodak", 11.5F, System.Drawing.FontStyle.Bold);
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(339, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(161, 28);
			this.label7.TabIndex = 7;
			this.label7.Text = "آدرس سرور بانک اطلاعاتی :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label14.Font = new System.Drawing.Font("Koodak", 11.5F, System.Drawing.FontStyle.Bold);
			this.label14.ForeColor = System.Drawing.Color.Navy;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(3, 119);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(497, 65);
			this.label14.TabIndex = 1003;
			this.label14.Text = "سال مالی فعلی تنظيم شده :";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// xtcSetting
			// 
			this.xtcSetting.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.xtcSetting.Appearance.Options.UseBackColor = true;
			this.xtcSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtcSetting.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
			this.xtcSetting.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
			this.xtcSetting.Location = new System.Drawing.Point(0, 40);
			this.xtcSetting.Name = "xtcSetting";
			this.xtcSetting.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Center;
			this.xtcSetting.SelectedTabPage = this.xtraTabPagePrintSetting;
			this.xtcSetting.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.xtcSetting.Size = new System.Drawing.Size(597, 562);
			this.xtcSetting.TabIndex = 1005;
			this.xtcSetting.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				this.xtraTabPageDatabaseSetting, this.xtraTabPagePrintSetting, this.xtraTabPageSettings,
				this.xtraTabPageTamin, this.xtraTabPageIHIO, this.xtraTabPageArmy, this.xtraTabPagePaper
			});
			// 
			// xtraTabPageSettings
			// 
			this.xtraTabPageSettings.Controls.Add(this.groupControl1);
			this.xtraTabPageSettings.Controls.Add(this.gcSupplementaryInsurance);
			this.xtraTabPageSettings.Controls.Add(this.btnExit);
			this.xtraTabPageSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPageSettings.ImageOptions.Image")));
			this.xtraTabPageSettings.Name = "xtraTabPageSettings";
			this.xtraTabPageSettings.Size = new System.Drawing.Size(551, 560);
			this.xtraTabPageSettings.Text = "xtraTabPage1";
			// 
			// groupControl1
			// 
			this.groupControl1.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControl1.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControl1.Appearance.Options.UseBackColor = true;
			this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControl1.Controls.Add(this.label5);
			this.groupControl1.Controls.Add(this.label10);
			this.groupControl1.Controls.Add(this.txtIdleTimeout);
			this.groupControl1.Controls.Add(this.label3);
			this.groupControl1.Controls.Add(this.label4);
			this.groupControl1.Location = new System.Drawing.Point(17, 412);
			this.groupControl1.LookAndFeel.SkinName = "Office 2010 Blue";
			this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControl1.Margin = new System.Windows.Forms.Padding(10);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControl1.Size = new System.Drawing.Size(516, 82);
			this.groupControl1.TabIndex = 1044;
			this.groupControl1.Text = "تنظيمات نرم افزار";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label5.ForeColor = System.Drawing.Color.Navy;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(67, 146);
			this.label5.Name = "label5";
			this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label5.Size = new System.Drawing.Size(416, 25);
			this.label5.TabIndex = 6;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label10.ForeColor = System.Drawing.Color.Navy;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(67, 96);
			this.label10.Name = "label10";
			this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label10.Size = new System.Drawing.Size(416, 25);
			this.label10.TabIndex = 6;
			// 
			// txtIdleTimeout
			// 
			this.txtIdleTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIdleTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Text",
				global::ElvoNex.EPM.Appointment.Properties.Settings.Default, "IdleTimeout", true,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtIdleTimeout.Font = new System.Drawing.Font("Nazanin", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtIdleTimeout.Location = new System.Drawing.Point(93, 31);
			this.txtIdleTimeout.MaxLength = 3;
			this.txtIdleTimeout.Name = "txtIdleTimeout";
			this.txtIdleTimeout.Size = new System.Drawing.Size(47, 33);
			this.txtIdleTimeout.TabIndex = 2;
			this.txtIdleTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtIdleTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdleTimeout_KeyPress);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
			                                                           System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label3.Location = new System.Drawing.Point(176, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(331, 25);
			this.label3.TabIndex = 0;
			this.label3.Text = "مدت زمان بیکاری ( Idle )  جهت بازگشت به صفحه شروع";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label4.Location = new System.Drawing.Point(31, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 25);
			this.label4.TabIndex = 1;
			this.label4.Text = "دقیقه";
			// 
			// gcSupplementaryInsurance
			// 
			this.gcSupplementaryInsurance.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.gcSupplementaryInsurance.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.gcSupplementaryInsurance.Appearance.Options.UseBackColor = true;
			this.gcSupplementaryInsurance.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.gcSupplementaryInsurance.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.gcSupplementaryInsurance.Controls.Add(this.btnRemoveInsurance);
			this.gcSupplementaryInsurance.Controls.Add(this.txtInsuranceName);
			this.gcSupplementaryInsurance.Controls.Add(this.label12);
			this.gcSupplementaryInsurance.Controls.Add(this.btnAddInsurance);
			this.gcSupplementaryInsurance.Controls.Add(this.lbSupplementaryInsurance);
			this.gcSupplementaryInsurance.Controls.Add(this.chActiveSupplementaryInsurance);
			this.gcSupplementaryInsurance.Controls.Add(this.label6);
			this.gcSupplementaryInsurance.Controls.Add(this.label8);
			this.gcSupplementaryInsurance.Location = new System.Drawing.Point(17, 12);
			this.gcSupplementaryInsurance.LookAndFeel.SkinName = "Office 2010 Blue";
			this.gcSupplementaryInsurance.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gcSupplementaryInsurance.Margin = new System.Windows.Forms.Padding(10);
			this.gcSupplementaryInsurance.Name = "gcSupplementaryInsurance";
			this.gcSupplementaryInsurance.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gcSupplementaryInsurance.Size = new System.Drawing.Size(516, 379);
			this.gcSupplementaryInsurance.TabIndex = 1043;
			this.gcSupplementaryInsurance.Text = "مشخصات بیمه تکمیلی";
			// 
			// btnRemoveInsurance
			// 
			this.btnRemoveInsurance.BackColor = System.Drawing.Color.SteelBlue;
			this.btnRemoveInsurance.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemoveInsurance.FlatAppearance.BorderSize = 0;
			this.btnRemoveInsurance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveInsurance.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnRemoveInsurance.ForeColor = System.Drawing.Color.White;
			this.btnRemoveInsurance.IconChar = FontAwesome.Sharp.IconChar.Close;
			this.btnRemoveInsurance.IconColor = System.Drawing.Color.OrangeRed;
			this.btnRemoveInsurance.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnRemoveInsurance.IconSize = 35;
			this.btnRemoveInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemoveInsurance.Location = new System.Drawing.Point(13, 83);
			this.btnRemoveInsurance.Margin = new System.Windows.Forms.Padding(0);
			this.btnRemoveInsurance.Name = "btnRemoveInsurance";
			this.btnRemoveInsurance.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnRemoveInsurance.Size = new System.Drawing.Size(41, 33);
			this.btnRemoveInsurance.TabIndex = 11;
			this.btnRemoveInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRemoveInsurance.UseVisualStyleBackColor = false;
			this.btnRemoveInsurance.Click += new System.EventHandler(this.btnRemoveInsurance_Click);
			// 
			// txtInsuranceName
			// 
			this.txtInsuranceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceName.Font = new System.Drawing.Font("IRAN Sans", 14.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtInsuranceName.Location = new System.Drawing.Point(113, 81);
			this.txtInsuranceName.Name = "txtInsuranceName";
			this.txtInsuranceName.Size = new System.Drawing.Size(334, 36);
			this.txtInsuranceName.TabIndex = 10;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label12.Location = new System.Drawing.Point(449, 87);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(63, 25);
			this.label12.TabIndex = 9;
			this.label12.Text = "نام بيمه :";
			// 
			// btnAddInsurance
			// 
			this.btnAddInsurance.BackColor = System.Drawing.Color.SteelBlue;
			this.btnAddInsurance.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddInsurance.FlatAppearance.BorderSize = 0;
			this.btnAddInsurance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddInsurance.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnAddInsurance.ForeColor = System.Drawing.Color.White;
			this.btnAddInsurance.IconChar = FontAwesome.Sharp.IconChar.Add;
			this.btnAddInsurance.IconColor = System.Drawing.Color.White;
			this.btnAddInsurance.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnAddInsurance.IconSize = 35;
			this.btnAddInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddInsurance.Location = new System.Drawing.Point(61, 83);
			this.btnAddInsurance.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddInsurance.Name = "btnAddInsurance";
			this.btnAddInsurance.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnAddInsurance.Size = new System.Drawing.Size(41, 33);
			this.btnAddInsurance.TabIndex = 0;
			this.btnAddInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAddInsurance.UseVisualStyleBackColor = false;
			this.btnAddInsurance.Click += new System.EventHandler(this.btnAddInsurance_Click);
			// 
			// lbSupplementaryInsurance
			// 
			this.lbSupplementaryInsurance.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))),
				((int)(((byte)(221)))), ((int)(((byte)(238)))));
			this.lbSupplementaryInsurance.Appearance.Font = new System.Drawing.Font("IRAN Sans", 13.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lbSupplementaryInsurance.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))),
				((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lbSupplementaryInsurance.Appearance.Options.UseBackColor = true;
			this.lbSupplementaryInsurance.Appearance.Options.UseFont = true;
			this.lbSupplementaryInsurance.Appearance.Options.UseForeColor = true;
			this.lbSupplementaryInsurance.Appearance.Options.UseTextOptions = true;
			this.lbSupplementaryInsurance.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lbSupplementaryInsurance.ItemHeight = 30;
			this.lbSupplementaryInsurance.Location = new System.Drawing.Point(13, 124);
			this.lbSupplementaryInsurance.Name = "lbSupplementaryInsurance";
			this.lbSupplementaryInsurance.Size = new System.Drawing.Size(489, 235);
			this.lbSupplementaryInsurance.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.lbSupplementaryInsurance.TabIndex = 8;
			// 
			// chActiveSupplementaryInsurance
			// 
			this.chActiveSupplementaryInsurance.AutoSize = true;
			this.chActiveSupplementaryInsurance.BackColor = System.Drawing.Color.Transparent;
			this.chActiveSupplementaryInsurance.Font = new System.Drawing.Font("IRAN Sans", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chActiveSupplementaryInsurance.Location = new System.Drawing.Point(335, 32);
			this.chActiveSupplementaryInsurance.Name = "chActiveSupplementaryInsurance";
			this.chActiveSupplementaryInsurance.Size = new System.Drawing.Size(168, 32);
			this.chActiveSupplementaryInsurance.TabIndex = 7;
			this.chActiveSupplementaryInsurance.Text = "بيمه تکميلی فعال باشد";
			this.chActiveSupplementaryInsurance.UseVisualStyleBackColor = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label6.ForeColor = System.Drawing.Color.Navy;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(67, 146);
			this.label6.Name = "label6";
			this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label6.Size = new System.Drawing.Size(416, 25);
			this.label6.TabIndex = 6;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label8.ForeColor = System.Drawing.Color.Navy;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(67, 96);
			this.label8.Name = "label8";
			this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label8.Size = new System.Drawing.Size(416, 25);
			this.label8.TabIndex = 6;
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.SteelBlue;
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.FlatAppearance.BorderSize = 0;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Font = new System.Drawing.Font("Titr", 15.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnExit.ForeColor = System.Drawing.Color.White;
			this.btnExit.IconChar = FontAwesome.Sharp.IconChar.CalendarTimes;
			this.btnExit.IconColor = System.Drawing.Color.White;
			this.btnExit.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.btnExit.IconSize = 37;
			this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExit.Location = new System.Drawing.Point(147, 506);
			this.btnExit.Margin = new System.Windows.Forms.Padding(0);
			this.btnExit.Name = "btnExit";
			this.btnExit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnExit.Size = new System.Drawing.Size(230, 46);
			this.btnExit.TabIndex = 0;
			this.btnExit.Text = "خروج از نرم افزار";
			this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// xtraTabPageTamin
			// 
			this.xtraTabPageTamin.Controls.Add(this.groupControlTamin);
			this.xtraTabPageTamin.ImageOptions.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.Tamin32;
			this.xtraTabPageTamin.Name = "xtraTabPageTamin";
			this.xtraTabPageTamin.Size = new System.Drawing.Size(551, 560);
			// 
			// groupControlTamin
			// 
			this.groupControlTamin.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControlTamin.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControlTamin.Appearance.Options.UseBackColor = true;
			this.groupControlTamin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControlTamin.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControlTamin.Controls.Add(this.txtTaminInactiveReason);
			this.groupControlTamin.Controls.Add(this.chTaminActiveStatus);
			this.groupControlTamin.Controls.Add(this.txtTaminUsername);
			this.groupControlTamin.Controls.Add(this.label1);
			this.groupControlTamin.Location = new System.Drawing.Point(25, 35);
			this.groupControlTamin.LookAndFeel.SkinName = "Office 2010 Blue";
			this.groupControlTamin.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControlTamin.Margin = new System.Windows.Forms.Padding(10);
			this.groupControlTamin.Name = "groupControlTamin";
			this.groupControlTamin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControlTamin.Size = new System.Drawing.Size(510, 251);
			this.groupControlTamin.TabIndex = 15;
			// 
			// txtTaminInactiveReason
			// 
			this.txtTaminInactiveReason.AcceptsReturn = true;
			this.txtTaminInactiveReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTaminInactiveReason.Enabled = false;
			this.txtTaminInactiveReason.Font = new System.Drawing.Font("IRAN Sans", 11.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtTaminInactiveReason.Location = new System.Drawing.Point(26, 136);
			this.txtTaminInactiveReason.Multiline = true;
			this.txtTaminInactiveReason.Name = "txtTaminInactiveReason";
			this.txtTaminInactiveReason.Size = new System.Drawing.Size(475, 85);
			this.txtTaminInactiveReason.TabIndex = 10;
			// 
			// chTaminActiveStatus
			// 
			this.chTaminActiveStatus.AutoSize = true;
			this.chTaminActiveStatus.BackColor = System.Drawing.Color.Transparent;
			this.chTaminActiveStatus.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chTaminActiveStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
				((int)(((byte)(64)))));
			this.chTaminActiveStatus.Location = new System.Drawing.Point(372, 94);
			this.chTaminActiveStatus.Name = "chTaminActiveStatus";
			this.chTaminActiveStatus.Size = new System.Drawing.Size(129, 30);
			this.chTaminActiveStatus.TabIndex = 9;
			this.chTaminActiveStatus.Text = "غیرفعال به علت :";
			this.chTaminActiveStatus.UseVisualStyleBackColor = false;
			this.chTaminActiveStatus.CheckedChanged += new System.EventHandler(this.chTaminActiveStatus_CheckedChanged);
			this.chTaminActiveStatus.Click += new System.EventHandler(this.chTaminActiveStatus_CheckedChanged);
			// 
			// txtTaminUsername
			// 
			this.txtTaminUsername.BackColor = System.Drawing.Color.White;
			this.txtTaminUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTaminUsername.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold);
			this.txtTaminUsername.Location = new System.Drawing.Point(99, 36);
			this.txtTaminUsername.Name = "txtTaminUsername";
			this.txtTaminUsername.ReadOnly = true;
			this.txtTaminUsername.Size = new System.Drawing.Size(402, 33);
			this.txtTaminUsername.TabIndex = 0;
			this.txtTaminUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold);
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(21, 40);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(83, 25);
			this.label1.TabIndex = 6;
			this.label1.Text = "نام کاربری :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xtraTabPageIHIO
			// 
			this.xtraTabPageIHIO.Controls.Add(this.groupControlIHIO);
			this.xtraTabPageIHIO.ImageOptions.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.Salamat_321;
			this.xtraTabPageIHIO.Name = "xtraTabPageIHIO";
			this.xtraTabPageIHIO.Size = new System.Drawing.Size(551, 560);
			// 
			// groupControlIHIO
			// 
			this.groupControlIHIO.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControlIHIO.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControlIHIO.Appearance.Options.UseBackColor = true;
			this.groupControlIHIO.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControlIHIO.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControlIHIO.Controls.Add(this.txtIHIOInactiveReason);
			this.groupControlIHIO.Controls.Add(this.chIHIOActiveStatus);
			this.groupControlIHIO.Controls.Add(this.txtIHIOUsername);
			this.groupControlIHIO.Controls.Add(this.label2);
			this.groupControlIHIO.Location = new System.Drawing.Point(25, 35);
			this.groupControlIHIO.LookAndFeel.SkinName = "Office 2010 Blue";
			this.groupControlIHIO.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControlIHIO.Margin = new System.Windows.Forms.Padding(10);
			this.groupControlIHIO.Name = "groupControlIHIO";
			this.groupControlIHIO.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControlIHIO.Size = new System.Drawing.Size(510, 251);
			this.groupControlIHIO.TabIndex = 14;
			// 
			// txtIHIOInactiveReason
			// 
			this.txtIHIOInactiveReason.AcceptsReturn = true;
			this.txtIHIOInactiveReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIHIOInactiveReason.Enabled = false;
			this.txtIHIOInactiveReason.Font = new System.Drawing.Font("IRAN Sans", 11.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtIHIOInactiveReason.Location = new System.Drawing.Point(26, 136);
			this.txtIHIOInactiveReason.Multiline = true;
			this.txtIHIOInactiveReason.Name = "txtIHIOInactiveReason";
			this.txtIHIOInactiveReason.Size = new System.Drawing.Size(475, 85);
			this.txtIHIOInactiveReason.TabIndex = 10;
			// 
			// chIHIOActiveStatus
			// 
			this.chIHIOActiveStatus.AutoSize = true;
			this.chIHIOActiveStatus.BackColor = System.Drawing.Color.Transparent;
			this.chIHIOActiveStatus.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chIHIOActiveStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
				((int)(((byte)(64)))));
			this.chIHIOActiveStatus.Location = new System.Drawing.Point(372, 94);
			this.chIHIOActiveStatus.Name = "chIHIOActiveStatus";
			this.chIHIOActiveStatus.Size = new System.Drawing.Size(129, 30);
			this.chIHIOActiveStatus.TabIndex = 9;
			this.chIHIOActiveStatus.Text = "غیرفعال به علت :";
			this.chIHIOActiveStatus.UseVisualStyleBackColor = false;
			this.chIHIOActiveStatus.CheckedChanged += new System.EventHandler(this.chIHIOActiveStatus_CheckedChanged);
			this.chIHIOActiveStatus.Click += new System.EventHandler(this.chIHIOActiveStatus_CheckedChanged);
			// 
			// txtIHIOUsername
			// 
			this.txtIHIOUsername.BackColor = System.Drawing.Color.White;
			this.txtIHIOUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIHIOUsername.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold);
			this.txtIHIOUsername.Location = new System.Drawing.Point(99, 36);
			this.txtIHIOUsername.Name = "txtIHIOUsername";
			this.txtIHIOUsername.ReadOnly = true;
			this.txtIHIOUsername.Size = new System.Drawing.Size(402, 33);
			this.txtIHIOUsername.TabIndex = 0;
			this.txtIHIOUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold);
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(21, 40);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(83, 25);
			this.label2.TabIndex = 6;
			this.label2.Text = "نام کاربری :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xtraTabPageArmy
			// 
			this.xtraTabPageArmy.Controls.Add(this.groupControlArmy);
			this.xtraTabPageArmy.ImageOptions.Image = global::ElvoNex.EPM.Appointment.Properties.Resources.army1;
			this.xtraTabPageArmy.Name = "xtraTabPageArmy";
			this.xtraTabPageArmy.Size = new System.Drawing.Size(551, 560);
			// 
			// groupControlArmy
			// 
			this.groupControlArmy.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControlArmy.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControlArmy.Appearance.Options.UseBackColor = true;
			this.groupControlArmy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControlArmy.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControlArmy.Controls.Add(this.txtArmyInactiveReason);
			this.groupControlArmy.Controls.Add(this.chArmyActiveStatus);
			this.groupControlArmy.Controls.Add(this.txtArmyUsername);
			this.groupControlArmy.Controls.Add(this.label9);
			this.groupControlArmy.Location = new System.Drawing.Point(25, 35);
			this.groupControlArmy.LookAndFeel.SkinName = "Office 2010 Blue";
			this.groupControlArmy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControlArmy.Margin = new System.Windows.Forms.Padding(10);
			this.groupControlArmy.Name = "groupControlArmy";
			this.groupControlArmy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControlArmy.Size = new System.Drawing.Size(510, 251);
			this.groupControlArmy.TabIndex = 15;
			// 
			// txtArmyInactiveReason
			// 
			this.txtArmyInactiveReason.AcceptsReturn = true;
			this.txtArmyInactiveReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtArmyInactiveReason.Enabled = false;
			this.txtArmyInactiveReason.Font = new System.Drawing.Font("IRAN Sans", 11.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtArmyInactiveReason.Location = new System.Drawing.Point(26, 136);
			this.txtArmyInactiveReason.Multiline = true;
			this.txtArmyInactiveReason.Name = "txtArmyInactiveReason";
			this.txtArmyInactiveReason.Size = new System.Drawing.Size(475, 85);
			this.txtArmyInactiveReason.TabIndex = 8;
			// 
			// chArmyActiveStatus
			// 
			this.chArmyActiveStatus.AutoSize = true;
			this.chArmyActiveStatus.BackColor = System.Drawing.Color.Transparent;
			this.chArmyActiveStatus.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chArmyActiveStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
				((int)(((byte)(64)))));
			this.chArmyActiveStatus.Location = new System.Drawing.Point(372, 94);
			this.chArmyActiveStatus.Name = "chArmyActiveStatus";
			this.chArmyActiveStatus.Size = new System.Drawing.Size(129, 30);
			this.chArmyActiveStatus.TabIndex = 7;
			this.chArmyActiveStatus.Text = "غیرفعال به علت :";
			this.chArmyActiveStatus.UseVisualStyleBackColor = false;
			this.chArmyActiveStatus.CheckedChanged += new System.EventHandler(this.chArmyActiveStatus_CheckedChanged);
			this.chArmyActiveStatus.Click += new System.EventHandler(this.chArmyActiveStatus_CheckedChanged);
			// 
			// txtArmyUsername
			// 
			this.txtArmyUsername.BackColor = System.Drawing.Color.White;
			this.txtArmyUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtArmyUsername.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold);
			this.txtArmyUsername.Location = new System.Drawing.Point(99, 36);
			this.txtArmyUsername.Name = "txtArmyUsername";
			this.txtArmyUsername.ReadOnly = true;
			this.txtArmyUsername.Size = new System.Drawing.Size(402, 33);
			this.txtArmyUsername.TabIndex = 0;
			this.txtArmyUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("IRAN Sans", 12F, System.Drawing.FontStyle.Bold);
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new System.Drawing.Point(21, 39);
			this.label9.Name = "label9";
			this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label9.Size = new System.Drawing.Size(83, 25);
			this.label9.TabIndex = 6;
			this.label9.Text = "نام کاربری :";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xtraTabPagePaper
			// 
			this.xtraTabPagePaper.Controls.Add(this.groupControlPaper);
			this.xtraTabPagePaper.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPagePaper.ImageOptions.Image")));
			this.xtraTabPagePaper.Name = "xtraTabPagePaper";
			this.xtraTabPagePaper.Size = new System.Drawing.Size(551, 560);
			// 
			// groupControlPaper
			// 
			this.groupControlPaper.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControlPaper.Appearance.BackColor2 = System.Drawing.Color.SteelBlue;
			this.groupControlPaper.Appearance.Options.UseBackColor = true;
			this.groupControlPaper.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupControlPaper.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupControlPaper.Controls.Add(this.txtPaperInactiveReason);
			this.groupControlPaper.Controls.Add(this.chPaperActiveStatus);
			this.groupControlPaper.Location = new System.Drawing.Point(25, 35);
			this.groupControlPaper.LookAndFeel.SkinName = "Office 2010 Blue";
			this.groupControlPaper.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControlPaper.Margin = new System.Windows.Forms.Padding(10);
			this.groupControlPaper.Name = "groupControlPaper";
			this.groupControlPaper.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupControlPaper.Size = new System.Drawing.Size(510, 251);
			this.groupControlPaper.TabIndex = 15;
			// 
			// txtPaperInactiveReason
			// 
			this.txtPaperInactiveReason.AcceptsReturn = true;
			this.txtPaperInactiveReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPaperInactiveReason.Enabled = false;
			this.txtPaperInactiveReason.Font = new System.Drawing.Font("IRAN Sans", 11.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtPaperInactiveReason.Location = new System.Drawing.Point(26, 77);
			this.txtPaperInactiveReason.Multiline = true;
			this.txtPaperInactiveReason.Name = "txtPaperInactiveReason";
			this.txtPaperInactiveReason.Size = new System.Drawing.Size(475, 85);
			this.txtPaperInactiveReason.TabIndex = 10;
			// 
			// chPaperActiveStatus
			// 
			this.chPaperActiveStatus.AutoSize = true;
			this.chPaperActiveStatus.BackColor = System.Drawing.Color.Transparent;
			this.chPaperActiveStatus.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.chPaperActiveStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
				((int)(((byte)(64)))));
			this.chPaperActiveStatus.Location = new System.Drawing.Point(372, 34);
			this.chPaperActiveStatus.Name = "chPaperActiveStatus";
			this.chPaperActiveStatus.Size = new System.Drawing.Size(129, 30);
			this.chPaperActiveStatus.TabIndex = 9;
			this.chPaperActiveStatus.Text = "غیرفعال به علت :";
			this.chPaperActiveStatus.UseVisualStyleBackColor = false;
			this.chPaperActiveStatus.CheckedChanged += new System.EventHandler(this.chPaperActiveStatus_CheckedChanged);
			this.chPaperActiveStatus.Click += new System.EventHandler(this.chPaperActiveStatus_CheckedChanged);
			// 
			// frmSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(597, 650);
			this.Controls.Add(this.xtcSetting);
			this.Controls.Add(this.gbBottom);
			this.Name = "frmSetting";
			this.Text = "";
			this.Load += new System.EventHandler(this.frmSetting_Load);
			this.Controls.SetChildIndex(this.gbBottom, 0);
			this.Controls.SetChildIndex(this.xtcSetting, 0);
			this.gbBottom.ResumeLayout(false);
			this.xtraTabPagePrintSetting.ResumeLayout(false);
			this.xtraTabPagePrintSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcPrinterSetting)).EndInit();
			this.gcPrinterSetting.ResumeLayout(false);
			this.gcPrinterSetting.PerformLayout();
			this.xtraTabPageDatabaseSetting.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.tableLayoutPanelDB.ResumeLayout(false);
			this.tableLayoutPanelDB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtcSetting)).EndInit();
			this.xtcSetting.ResumeLayout(false);
			this.xtraTabPageSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcSupplementaryInsurance)).EndInit();
			this.gcSupplementaryInsurance.ResumeLayout(false);
			this.gcSupplementaryInsurance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbSupplementaryInsurance)).EndInit();
			this.xtraTabPageTamin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlTamin)).EndInit();
			this.groupControlTamin.ResumeLayout(false);
			this.groupControlTamin.PerformLayout();
			this.xtraTabPageIHIO.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlIHIO)).EndInit();
			this.groupControlIHIO.ResumeLayout(false);
			this.groupControlIHIO.PerformLayout();
			this.xtraTabPageArmy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlArmy)).EndInit();
			this.groupControlArmy.ResumeLayout(false);
			this.groupControlArmy.PerformLayout();
			this.xtraTabPagePaper.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlPaper)).EndInit();
			this.groupControlPaper.ResumeLayout(false);
			this.groupControlPaper.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
