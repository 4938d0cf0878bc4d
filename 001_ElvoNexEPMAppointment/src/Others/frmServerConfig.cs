/*
 * Runs a two-step dialog for choosing a database server and a default year. The check button
 * connects to the typed address, confirms the expected databases exist and fills the year list.
 * Only then are the year controls and the confirm button enabled. Confirm connects to the chosen
 * year, loads warehouse data, saves address and year to user settings and closes with OK. Any
 * failure in either step shows the error and moves focus back to the address box.
 */
using FontAwesome.Sharp;
using ElvoNex.EPM.Appointment.PubliClass;
using ElvoNex.EPM.Appointment.Properties;
using ElvoNex.Pharmacy.Models;
using System;
using System.Threading;
using System.Windows.Forms;

namespace ElvoNex.EPM.Appointment.Others
{
    public class frmServerConfig : frmBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbYears;
        private System.Windows.Forms.GroupBox gbBottom;
        private IconButton btnCancel;
        private IconButton btnConfirm;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private IconButton btnCheckServer;
        private TextBox txtServerAddress;
        private Label lYearCaption;
        private Label label1;

        public frmServerConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disables the year controls first, so an earlier successful check cannot leave confirm
        /// enabled for a new address that has not been checked.
        /// </summary>
        private void btnCheckServer_Click(object sender, EventArgs e)
        {
            // Default
            lYearCaption.Enabled = false;
            cbYears.Enabled = false;
            btnConfirm.Enabled = false;

            // Trimming makes an address of only spaces count as empty.
            if (string.IsNullOrEmpty(txtServerAddress.Text.Trim()))
            {
                // A temporary top-most owner keeps the message box above other windows, and the
                // using block disposes it afterwards.
                using (var owner = new Form { TopMost = true })
                    MessageBox.Show(owner, "آدرس سرور را وارد  نماييد", "Server", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerAddress.Focus();

                return;
            }

            try
            {
                Extensions.Alert("در حال بررسي اتصال به آدرس سرور وارد شده ، منتظر بمانيد", AlertType.Info, AlertSize.Large);
                // The alert is painted before the blocking connection calls, which run on the UI
                // thread.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();

                Manager.ConnectManager(txtServerAddress.Text.Trim());

                // The same trimmed address given to ConnectManager is used for the database check.
                if (ElvoNex.Pharmacy.Models.Manager.Year.CheckExistsManagerDB(txtServerAddress.Text.Trim()))
                {
                    Extensions.Alert("لطفاً سال مالي مورد نظرتان را انتخاب نماييد", AlertType.Info);

                    lYearCaption.Enabled = true;
                    cbYears.Enabled = true;
                    btnConfirm.Enabled = true;
                    // The year list is filled only after the database check passes, with Code and
                    // Name passed as the member names.
                    cbYears.SetBinding(ElvoNex.Pharmacy.Models.Manager.Year.GetAll(), "Code", "Name");
                }
                else throw new Exception("سرور انتخابي فاقد ديتابيس هاي مورد نظر مي باشد");
            }
            catch (Exception ex)
            {
                // Default
                lYearCaption.Enabled = false;
                cbYears.Enabled = false;
                btnConfirm.Enabled = false;

                // Prefers the inner exception's message when there is one.
                string ErrMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                using (var owner = new Form { TopMost = true })
                    MessageBox.Show(owner, "خطا در اتصال به آدرس سرور وارد شده " + Environment.NewLine + " " + Environment.NewLine + " " + ErrMessage, "Server", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerAddress.Focus();
            }
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {

                ShowWaiting("در حال اتصال به سال مالي [ " + cbYears.Text + " ] منتظر بمانيد");

                // The settings below are written only if both this connect and the warehouse load
                // succeed, so a failure keeps the previously saved server and year.
                Manager.ConnectDefault(txtServerAddress.Text.Trim(), cbYears.SelectedValue.ToString());
                ElvoNex.Pharmacy.Models.Pyramid.Warehouse.Get();

                // This runs only on success; the catch block stops the waiting display itself.
                StopWaiting();

                Thread.Sleep(1000);

                Extensions.Alert(" سال مالي پيش فرض : " + cbYears.Text, AlertType.Success);
                using (var owner = new Form { TopMost = true })
                    MessageBox.Show(owner, "اتصال به سال مالي با موفقيت انجام شد", "سال مالي", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Settings.Default.ServerAddress = txtServerAddress.Text.Trim();
                Settings.Default.DefaultDatabase = cbYears.SelectedValue.ToString();
                // Save persists the values, and Reload then re-reads them from the stored
                // settings.
                Settings.Default.Save();
                Settings.Default.Reload();

                // Setting DialogResult tells a ShowDialog caller that setup completed; btnCancel
                // returns Cancel through its designer-set DialogResult.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                StopWaiting();

                string ErrMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                using (var owner = new Form { TopMost = true })
                    MessageBox.Show(owner, "خطا در اتصال به سال مالي انتخاب شده " + Environment.NewLine + " " + Environment.NewLine + " " + ErrMessage, "سال مالي", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerAddress.Focus();
            }
        }
        /// <summary>
        /// Disposes designer components before the base form cleanup.
        /// </summary>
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
            cbYears = new System.Windows.Forms.ComboBox();
            gbBottom = new System.Windows.Forms.GroupBox();
            btnCancel = new FontAwesome.Sharp.IconButton();
            btnConfirm = new FontAwesome.Sharp.IconButton();
            iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            btnCheckServer = new FontAwesome.Sharp.IconButton();
            txtServerAddress = new System.Windows.Forms.TextBox();
            lYearCaption = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            gbBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).BeginInit();
            SuspendLayout();
            // cbYears
            cbYears.Cursor = System.Windows.Forms.Cursors.Hand;
            cbYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbYears.Enabled = false;
            cbYears.Font = new System.Drawing.Font("IRAN Sans", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            cbYears.ForeColor = System.Drawing.Color.Navy;
            cbYears.FormattingEnabled = true;
            cbYears.Location = new System.Drawing.Point(35, 266);
            cbYears.Name = "cbYears";
            cbYears.Size = new System.Drawing.Size(432, 40);
            cbYears.TabIndex = 1007;
            // gbBottom
            gbBottom.BackColor = System.Drawing.Color.FromArgb(37, 51, 64);
            gbBottom.Controls.Add(btnCancel);
            gbBottom.Controls.Add(btnConfirm);
            gbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            gbBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            gbBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            gbBottom.Location = new System.Drawing.Point(0, 328);
            gbBottom.Name = "gbBottom";
            gbBottom.Size = new System.Drawing.Size(529, 60);
            gbBottom.TabIndex = 1009;
            gbBottom.TabStop = false;
            // btnCancel
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            btnCancel.IconChar = FontAwesome.Sharp.IconChar.ChevronCircleLeft;
            btnCancel.IconColor = System.Drawing.Color.White;
            btnCancel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnCancel.IconSize = 38;
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            btnCancel.Location = new System.Drawing.Point(5, 9);
            btnCancel.Margin = new System.Windows.Forms.Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(47, 41);
            btnCancel.TabIndex = 1;
            btnCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCancel.UseVisualStyleBackColor = false;
            // btnConfirm
            btnConfirm.BackColor = System.Drawing.Color.FromArgb(30, 176, 137);
            btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConfirm.Enabled = false;
            btnConfirm.FlatAppearance.BorderSize = 0;
            btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnConfirm.Font = new System.Drawing.Font("Titr", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.IconChar = FontAwesome.Sharp.IconChar.CheckSquare;
            btnConfirm.IconColor = System.Drawing.Color.White;
            btnConfirm.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnConfirm.IconSize = 37;
            btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnConfirm.Location = new System.Drawing.Point(316, 9);
            btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(204, 43);
            btnConfirm.TabIndex = 0;
            btnConfirm.Text = "تاييد و ادامه";
            btnConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnConfirm.UseVisualStyleBackColor = false;
            btnConfirm.Click += btnConfirm_Click;
            // iconPictureBox1
            iconPictureBox1.BackColor = System.Drawing.Color.Transparent;
            iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.Server;
            iconPictureBox1.IconColor = System.Drawing.Color.White;
            iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox1.IconSize = 38;
            iconPictureBox1.Location = new System.Drawing.Point(35, 68);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new System.Drawing.Size(32, 32);
            iconPictureBox1.TabIndex = 1008;
            iconPictureBox1.TabStop = false;
            // btnCheckServer
            btnCheckServer.BackColor = System.Drawing.Color.FromArgb(30, 176, 137);
            btnCheckServer.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCheckServer.FlatAppearance.BorderSize = 0;
            btnCheckServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCheckServer.Font = new System.Drawing.Font("Titr", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            btnCheckServer.ForeColor = System.Drawing.Color.White;
            btnCheckServer.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            btnCheckServer.IconColor = System.Drawing.Color.White;
            btnCheckServer.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnCheckServer.IconSize = 39;
            btnCheckServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCheckServer.Location = new System.Drawing.Point(106, 142);
            btnCheckServer.Margin = new System.Windows.Forms.Padding(0);
            btnCheckServer.Name = "btnCheckServer";
            btnCheckServer.Size = new System.Drawing.Size(278, 59);
            btnCheckServer.TabIndex = 1004;
            btnCheckServer.Text = "بررسي آدرس سرور";
            btnCheckServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCheckServer.UseVisualStyleBackColor = false;
            btnCheckServer.Click += btnCheckServer_Click;
            // txtServerAddress
            txtServerAddress.Font = new System.Drawing.Font("Titr", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            txtServerAddress.ForeColor = System.Drawing.Color.Navy;
            txtServerAddress.Location = new System.Drawing.Point(73, 65);
            txtServerAddress.MaxLength = 100;
            txtServerAddress.Name = "txtServerAddress";
            txtServerAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtServerAddress.Size = new System.Drawing.Size(311, 37);
            txtServerAddress.TabIndex = 1003;
            txtServerAddress.Text = "127.0.0.1";
            txtServerAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lYearCaption
            lYearCaption.AutoSize = true;
            lYearCaption.Enabled = false;
            lYearCaption.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            lYearCaption.Location = new System.Drawing.Point(298, 232);
            lYearCaption.Name = "lYearCaption";
            lYearCaption.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lYearCaption.Size = new System.Drawing.Size(189, 26);
            lYearCaption.TabIndex = 1005;
            lYearCaption.Text = "انتخاب سال مالي پيش فرض :";
            // label1
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("IRAN Sans", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(389, 70);
            label1.Name = "label1";
            label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            label1.Size = new System.Drawing.Size(91, 26);
            label1.TabIndex = 1006;
            label1.Text = "آدرس سرور :";
            // frmServerConfig
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(529, 388);
            Controls.Add(cbYears);
            Controls.Add(gbBottom);
            Controls.Add(iconPictureBox1);
            Controls.Add(btnCheckServer);
            Controls.Add(txtServerAddress);
            Controls.Add(lYearCaption);
            Controls.Add(label1);
            Name = "frmServerConfig";
            Text = "تنظِمات ديتابيس";
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(lYearCaption, 0);
            Controls.SetChildIndex(txtServerAddress, 0);
            Controls.SetChildIndex(btnCheckServer, 0);
            Controls.SetChildIndex(iconPictureBox1, 0);
            Controls.SetChildIndex(gbBottom, 0);
            Controls.SetChildIndex(cbYears, 0);
            gbBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
