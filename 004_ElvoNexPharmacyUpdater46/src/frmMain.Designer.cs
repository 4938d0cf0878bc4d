using System.Windows.Forms;

namespace ElvoNex.Pharmacy.Updater._4._6
{
    partial class frmMain
    {
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtLog;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnClose = new System.Windows.Forms.Button();
            btnRun = new System.Windows.Forms.Button();
            txtLog = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Cursor = Cursors.Hand;
            btnClose.Font = new System.Drawing.Font("Titr", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            btnClose.ForeColor = System.Drawing.Color.Navy;
            btnClose.Location = new System.Drawing.Point(6, 329);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(106, 42);
            btnClose.TabIndex = 6;
            btnClose.Text = "خروج";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Visible = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnRun
            // 
            btnRun.Cursor = Cursors.Hand;
            btnRun.Font = new System.Drawing.Font("Titr", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            btnRun.ForeColor = System.Drawing.Color.Navy;
            btnRun.Location = new System.Drawing.Point(169, 3);
            btnRun.Name = "btnRun";
            btnRun.Size = new System.Drawing.Size(478, 51);
            btnRun.TabIndex = 4;
            btnRun.Text = "بروز رسانی سرويس داروخانه";
            btnRun.UseVisualStyleBackColor = true;
            btnRun.Click += btnRun_Click;
            // 
            // txtLog
            // 
            txtLog.BackColor = System.Drawing.Color.LightSteelBlue;
            txtLog.BorderStyle = BorderStyle.None;
            txtLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtLog.Font = new System.Drawing.Font("Koodak", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            txtLog.ForeColor = System.Drawing.Color.Navy;
            txtLog.Location = new System.Drawing.Point(0, 54);
            txtLog.Margin = new Padding(10, 3, 10, 3);
            txtLog.Multiline = true;
            txtLog.Name = "txtLog";
            txtLog.ReadOnly = true;
            txtLog.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtLog.Size = new System.Drawing.Size(797, 320);
            txtLog.TabIndex = 5;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightSteelBlue;
            ClientSize = new System.Drawing.Size(797, 374);
            Controls.Add(btnClose);
            Controls.Add(btnRun);
            Controls.Add(txtLog);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "بروزرسانی سرویس های داروخانه نرم افزار پیرامید - نسخه 4.6.0";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
