/*
 * Lays out the national-code prompt: a label, a ten-character input box and a bottom bar with
 * confirm and back buttons. Confirm passes the trimmed text to Manager.CheckValidNationalCode and
 * ends the dialog with OK only when that returns true. Back, Escape and, for a modal dialog, the
 * base class's idle timeout end it with Cancel. The frmGetInfo subclasses only set the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;

namespace ElvoNex.EPM.Appointment.Others
{
    /// <summary>
    /// Asks for the patient's national code; a valid code closes the dialog with OK.
    /// </summary>
    public class frmNationalCode : frmBase
    {
        /// <summary>
        /// Kept as a field so that the click handler can read it and give it focus again.
        /// </summary>
        private readonly TextBox txtNationalCode;
        private readonly IconButton btnConfirm;

        public frmNationalCode()
        {
            ClientSize = new Size(529, 300);
            var lNationalCode = new Label
            {
                Text = "کد ملی بیمار را وارد نمایید :",
                Font = new Font("IRAN Sans", 14F, FontStyle.Bold),
                Location = new Point(35, 70),
                Size = new Size(459, 35),
                TextAlign = ContentAlignment.MiddleCenter
            };
            // A limit of 10 matches the length of a national code, and left-to-right keeps the
            // digits in order inside the right-to-left form.
            txtNationalCode = new TextBox
            {
                Font = new Font("Titr", 20F, FontStyle.Bold),
                ForeColor = Color.Navy,
                Location = new Point(115, 120),
                Size = new Size(300, 45),
                MaxLength = 10,
                RightToLeft = RightToLeft.No,
                TextAlign = HorizontalAlignment.Center
            };
            var gbBottom = new GroupBox { BackColor = Color.FromArgb(37, 51, 64), Dock = DockStyle.Bottom, Height = 60 };
            btnConfirm = new IconButton
            {
                BackColor = Color.FromArgb(30, 176, 137),
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Titr", 14.25F, FontStyle.Bold),
                ForeColor = Color.White,
                IconChar = IconChar.CheckSquare,
                Location = new Point(316, 9),
                Size = new Size(204, 43),
                Text = "تاييد و ادامه"
            };
            // The confirm button has no DialogResult of its own, so a failed check leaves the
            // dialog open.
            btnConfirm.Click += btnConfirm_Click;
            var btnCancel = new IconButton
            {
                DialogResult = DialogResult.Cancel,
                FlatStyle = FlatStyle.Flat,
                IconChar = IconChar.ChevronCircleLeft,
                Location = new Point(5, 9),
                Size = new Size(100, 43),
                Text = "بازگشت"
            };
            gbBottom.Controls.Add(btnConfirm);
            gbBottom.Controls.Add(btnCancel);
            Controls.Add(lNationalCode);
            Controls.Add(txtNationalCode);
            Controls.Add(gbBottom);
            // Enter runs the same validating click handler as the button.
            AcceptButton = btnConfirm;
            // Escape clicks btnCancel, whose DialogResult closes a modal dialog with Cancel.
            CancelButton = btnCancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!Manager.CheckValidNationalCode(txtNationalCode.Text.Trim()))
            {
                // An invalid code keeps its text and gets focus back so it can be corrected.
                txtNationalCode.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
