/*
 * Gives the shared national-code dialog its own window title for this section.
 */
using ElvoNex.EPM.Appointment.Others;

namespace ElvoNex.EPM.Appointment.IHIO
{
    public class frmGetInfo : frmNationalCode
    {
        public frmGetInfo()
        {
            Text = "نسخه الکترونيک بيمه سلامت";
        }
    }
}
