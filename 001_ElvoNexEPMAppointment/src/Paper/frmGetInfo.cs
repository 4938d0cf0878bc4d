/*
 * The same national-code dialog, with this section's window title.
 */
using ElvoNex.EPM.Appointment.Others;

namespace ElvoNex.EPM.Appointment.Paper
{
    public class frmGetInfo : frmNationalCode
    {
        public frmGetInfo()
        {
            Text = "نوبت دهی نسخ کاغذی";
        }
    }
}
