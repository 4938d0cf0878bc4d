/*
 * Builds the common window of the kiosk forms and one idle watch for the whole process. Each
 * instance adds a top-docked title label that mirrors Text, and can hold one waiting notice that
 * it owns. The idle state is static. The first SetIdleSetting call creates the one-second timer
 * and installs an application-wide input filter. The filter stamps lastInput on key and mouse
 * input, and each tick compares that stamp with the timeout set by the latest call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElvoNex.EPM.Appointment.PubliClass;

namespace ElvoNex.EPM.Appointment.Others
{
    /// <summary>
    /// The kiosk's window: borderless, with a title bar of the form's text above the designer's
    /// controls, a waiting notice and the idle timeout that every window shares.
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>
        /// Static, so one timer serves every form; it is created by the first SetIdleSetting call.
        /// </summary>
        private static Timer idleTimer;
        private static TimeSpan idleTimeout;
        /// <summary>
        /// Written by the input filter and by each reset, and read by every tick.
        /// </summary>
        private static DateTime lastInput = DateTime.Now;

        private readonly Label lTitle;
        /// <summary>
        /// The current waiting notice, or null, so there is at most one per form.
        /// </summary>
        private frmNotice waiting;

        public frmBase()
        {
            BackColor = Color.FromArgb(45, 62, 80);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            RightToLeft = RightToLeft.Yes;
            lTitle = new Label
            {
                Dock = DockStyle.Top,
                Height = 40,
                BackColor = Color.FromArgb(37, 51, 64),
                ForeColor = Color.White,
                Font = new Font("IRAN Sans", 12F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(lTitle);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Subclasses set Text in their constructors, which run after the base constructor has
            // created lTitle, so the label already exists here.
            lTitle.Text = Text;
        }

        protected void HideTitle()
        {
            lTitle.Visible = false;
        }

        protected void ShowWaiting(string message)
        {
            // Closes any earlier notice first so that repeated calls do not stack windows.
            StopWaiting();
            // With a lifetime of 0, frmNotice starts no timer, so the notice stays until
            // StopWaiting closes it.
            waiting = new frmNotice(message, AlertType.Info, AlertSize.Large, 0);
            waiting.Show(this);
            // Paints the notice now, before any long work the caller runs next on the UI thread.
            waiting.Refresh();
        }

        protected void StopWaiting()
        {
            waiting?.Close();
            waiting = null;
        }

        /// <summary>
        /// With no key or mouse input for the given minutes, every open dialog is closed, which
        /// leaves the start screen.
        /// </summary>
        protected void SetIdleSetting(bool enabled, int minutes)
        {
            // The filter is added only in this branch, so it is installed once however many forms
            // call this.
            if (idleTimer == null)
            {
                idleTimer = new Timer { Interval = 1000 };
                idleTimer.Tick += IdleTimer_Tick;
                Application.AddMessageFilter(new InputFilter());
            }

            // The timeout is shared, so the latest call sets it for all forms. With 0 minutes and
            // the timer enabled, every tick finds the timeout passed.
            idleTimeout = TimeSpan.FromMinutes(minutes);
            // Restarts the countdown so that time before this call is not counted.
            lastInput = DateTime.Now;
            idleTimer.Enabled = enabled;
        }

        private static void IdleTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now - lastInput < idleTimeout)
                return;

            // Resetting the stamp gives a full timeout before the next cancel; without it, each
            // following tick would cancel again.
            lastInput = DateTime.Now;
            // The modal forms are copied to a list before any closes, because closing changes
            // OpenForms. They are cancelled in reverse of their OpenForms order, and setting
            // DialogResult ends a form shown with ShowDialog.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.Modal).Reverse().ToList())
                form.DialogResult = DialogResult.Cancel;
        }

        private class InputFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN, WM_MOUSEMOVE, the button downs and WM_MOUSEWHEEL
                if (m.Msg == 0x100 || m.Msg == 0x200 || m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x20A)
                    lastInput = DateTime.Now;
                // Returning false passes every message on to its control; the filter only watches.
                return false;
            }
        }
    }
}
