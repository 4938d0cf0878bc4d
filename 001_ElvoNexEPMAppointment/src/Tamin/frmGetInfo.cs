/*
 * The same national-code dialog, with this section's window title.
 */
using ElvoNex.EPM.Appointment.Others;

namespace ElvoNex.EPM.Appointment.Tamin
{
    public class frmGetInfo : frmNationalCode
    {
        public frmGetInfo()
        {
            Text = "نسخه الکترونيک تامين";
        }
    }
}
