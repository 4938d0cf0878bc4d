/*
 * Starts the appointment desktop application. It refuses to run a second instance, connects to the
 * database and, if the connection test fails, lets the user configure the server first. Only then
 * does it check the hardware lock and open the main form. Every lock failure ends the process
 * through Environment.Exit, so it never returns to Main.
 */
using ElvoNex.EPM.Appointment.Others;
using ElvoNex.EPM.Appointment.PubliClass;
using ElvoNex.Pharmacy.Models;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElvoNex.EPM.Appointment
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var thisProcessName = Process.GetCurrentProcess().ProcessName;

            // The count includes this process, so a count above one means another process with the
            // same name is already running.
            if (Process.GetProcessesByName(thisProcessName).Length > 1)
            {
                MessageBox.Show(new Form() { TopMost = true }, " نرم افزار يکبار اجرا شده است ", "مديريت نسخه الکترونيک", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Manager.ConnectDefault();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // If the connection test fails, the configuration dialog has to succeed before the
            // lock check, because CheckLock reads the lock address from the ServerAddress setting.
            if (!Manager.TestConnection())
            {
                using (var frm = new frmServerConfig())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        CheckLock();
                        Application.Run(new frmMain());
                    }
                    else
                    {
                        Application.Exit();
                    }
                }

                // Returning here stops the lock check and the main form from running a second time
                // after the dialog path.
                return;
            }

            CheckLock();
            Application.Run(new frmMain());
        }

        private static void CheckLock()
        {
            try
            {
                // Creates the lock's COM object by its class id. If that class is not registered,
                // the exception is handled in the catch below.
                var tiny = (TINYLib.Tiny)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0CA5A93D-F6BD-4398-809A-9F767276EF77")));

                tiny.ServerIP = Properties.Settings.Default.ServerAddress.Split('\\').First();

                if (tiny.ServerIP.Equals("127.0.0.1"))
                    tiny.Initialize = true;
                else
                    tiny.NetWorkINIT = true;

                if (!tiny.TinyErrCode.Equals(0))
                {
                    MessageBox.Show("خطا در اتصال به قفل سخت افزاری", "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Environment.Exit(0);
                }

                tiny.UserPassWord = "<TINY_USER_PASSWORD>";

                tiny.ShowTinyInfo = true;


                // Error code 7 passes as if there were no error. Any other nonzero code ends the
                // program.
                if (!tiny.TinyErrCode.Equals(0))
                {
                    if (!tiny.TinyErrCode.Equals(7))
                    {
                        MessageBox.Show("خطا در شناسایی قفل سخت افزاری", "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Environment.Exit(0);
                    }
                }

                if (!string.IsNullOrEmpty(tiny.DataPartition))
                {
                    // The lock is accepted only when characters 22 and 39 of the data partition
                    // are both '1'. An empty partition, or one without '1' at position 22, falls
                    // through to the wrong-lock message.
                    if (tiny.DataPartition[22].Equals('1'))
                    {
                        if (string.IsNullOrEmpty(tiny.DataPartition) || !tiny.DataPartition[39].Equals('1'))
                        {
                            MessageBox.Show("نرم افزار نوبت دهی الکترونیک بر روری قفل شما فعال نمی باشد", "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Environment.Exit(0);

                        }
                        return;
                    }
                }


                MessageBox.Show(" قفل مربوط به نرم افزار داروخانه نمی باشد ", "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                // The error text decides between the unregistered-class message and the raw error.
                // In both cases the process exits.
                if (ex.RealError().Contains("Class not registered"))
                    MessageBox.Show("کلاس قفل سخت افزاری رجیستر نشده است", "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                else
                    MessageBox.Show(ex.RealError(), "قفل", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Environment.Exit(0);
            }
        }
    }
}
