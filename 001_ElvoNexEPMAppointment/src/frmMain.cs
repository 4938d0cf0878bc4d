/*
 * Acts as the kiosk's main menu form. On load it reads settings into shared state, sets up idle
 * handling and caches lookup data. Each service tile's picture and label share one click handler,
 * which either opens that service's modal info form or shows an alert. Right-clicking the caption
 * opens the settings dialog, and a one-second timer keeps the clock and Shamsi date labels
 * current.
 */
using System;
using System.Windows.Forms;
using ElvoNex.EPM.Appointment.IHIO;
using ElvoNex.EPM.Appointment.Others;
using ElvoNex.EPM.Appointment.PubliClass;
using ElvoNex.EPM.Appointment.Tamin;

namespace ElvoNex.EPM.Appointment
{
    public partial class frmMain : frmBase
    {
        public frmMain()
        {
            InitializeComponent();
            // Runs only after InitializeComponent has built the controls.
            HideTitle();
        }

        /// <summary>
        /// Also handles clicks on the tile's label, so the whole tile responds.
        /// </summary>
        private void pbTamin_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.TaminActiveStatus)
            {
                using (Tamin.frmGetInfo frm = new Tamin.frmGetInfo())
                {
                    // Shown modally with this form as owner; the using block disposes the dialog
                    // once it closes.
                    frm.ShowDialog(this);
                }
            }
            else
            {
                // A null or empty configured reason falls back to the default message.
                Extensions.Alert(
                    string.IsNullOrEmpty(Properties.Settings.Default.TaminInactiveReason)
                        ? "این گزینه فعال نشده است"
                        : Properties.Settings.Default.TaminInactiveReason, AlertType.Info, AlertSize.Large);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Settings are read into PublicInfo before the database settings and other data are
            // loaded.
            LoadSetting();
            Manager.LoadDBSetting();

            // Idle handling is only configured for a positive timeout; zero or a negative value
            // leaves it unset.
            if (Properties.Settings.Default.IdleTimeout > 0)
            {
                SetIdleSetting(Properties.Settings.Default.IdleTimeout > 0,
                    Properties.Settings.Default.IdleTimeout);
            }

            // Cached in PublicInfo so other forms can read it without fetching it again.
            PublicInfo.CooprationInfo =
                Pharmacy.Models.Pyramid.CooprationInfo.Get();


            Manager.GetAllIHIOTerminology();
        }

        private void LoadSetting()
        {
            PublicInfo.Settings = Pharmacy.Models.Setting.Get();
        }

        private void pbIHIO_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.IHIOActiveStatus)
            {
                using (IHIO.frmGetInfo frm = new IHIO.frmGetInfo())
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                Extensions.Alert(
                    string.IsNullOrEmpty(Properties.Settings.Default.IHIOInactiveReason)
                        ? "این گزینه فعال نشده است"
                        : Properties.Settings.Default.IHIOInactiveReason, AlertType.Info, AlertSize.Large);
            }
        }

        private void pbPaperPrescription_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.PaperActiveStatus)
            {
                using (Paper.frmGetInfo frm = new Paper.frmGetInfo())
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                Extensions.Alert(
                    string.IsNullOrEmpty(Properties.Settings.Default.PaperInactiveReason)
                        ? "این گزینه فعال نشده است"
                        : Properties.Settings.Default.PaperInactiveReason, AlertType.Info, AlertSize.Large);
            }
        }

        private void pbArmy_Click(object sender, EventArgs e)
        {
            // This tile never opens a form; every click shows this alert.
            Extensions.Alert(string.IsNullOrEmpty(Properties.Settings.Default.ArmyInactiveReason)
                ? "این گزینه فعال نشده است"
                : Properties.Settings.Default.ArmyInactiveReason, AlertType.Info, AlertSize.Large);
        }

        private void lCaption_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right-click opens settings; other buttons are ignored.
            if (e.Button == MouseButtons.Right)
            {
                using (frmSetting frm = new frmSetting())
                {
                    frm.ShowDialog(this);
                }
            }
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms from the designer-set interval; 24-hour format, e.g. 14:05:09.
            lClock.Text = DateTime.Now.ToString("HH:mm:ss");
            lShamsiDate.Text = DateTime.Now.ToShamsi();
        }
    }
}
