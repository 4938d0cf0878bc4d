/*
 * Updates an installed Windows service and a companion desktop process from copies embedded in
 * this program's assembly, all driven by one button click on the UI thread. The click handler
 * finds the service, reads its install folder from WMI, stops it, writes the 64-bit or 32-bit
 * binaries that match the operating system, removes older files and restarts it. A second phase
 * kills the running manager process, swaps its libraries and executable in the same folder,
 * registers it to run at user logon and starts it again. Each phase retries up to ten times, and
 * progress and failures go to the read-only log box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Management;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;

namespace ElvoNex.Pharmacy.Updater._4._6
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void btnRun_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
            // The lookup is by exact service name, and a null result means the service is not
            // installed here, so the run stops before any file is touched.
            var service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "ElvoNexPharmacyService");

            if (service == null)
            {
                txtLog.Text += "سرويس " + " ElvoNexPharmacyService " + "نصب نشده است." + Environment.NewLine;
                btnClose.Visible = true;
                return;
            }
            // Disabling Run keeps a second click, which DoEvents could otherwise dispatch, from
            // starting another pass mid-update; it comes back only on success or through
            // ReportFailure.
            btnRun.Enabled = false;
            service.MachineName = Environment.MachineName;
            btnClose.Visible = false;

            txtLog.Text += "در حال بروز رسانی سرويس داروخانه لطفا کمی صبر کنيد. . . " + Environment.NewLine;
            txtLog.Text += $"OS type is  {(Environment.Is64BitOperatingSystem ? "64bit" : "32bit")} " + Environment.NewLine;
            // WMI is queried because ServiceController does not expose the executable path; the
            // Win32_Service row supplies PathName, from which the install folder is taken below.
            ManagementObject wmiService = new ManagementObjectSearcher
                    ("SELECT * FROM Win32_Service  Where name = 'ElvoNexPharmacyService'")
                    .Get().OfType<ManagementObject>().FirstOrDefault();
            // All work runs on the UI thread, so DoEvents is what lets the log box repaint between
            // the blocking steps.
            Application.DoEvents();
            // WMI reports PathName wrapped in double quotes, so the first and last characters are
            // cut before the folder is taken. For example, "C:\Svc\ElvoNex.Pharmacy.Service.exe"
            // gives C:\Svc. A path with arguments after the closing quote would not fit this rule.
            string path = Path.GetDirectoryName((wmiService["PathName"] as string).Substring(1, (wmiService["PathName"] as string).Length - 2));
            txtLog.Text += $"مسير سرويس : {(path.Replace('"', ' ') + Environment.NewLine)}";
            txtLog.Text += $"وضعيت سرويس : {service.Status}" + Environment.NewLine;

            txtLog.Text += $"لطفا کمي صبر کنيد . . . {Environment.NewLine}";
            Application.DoEvents();
            // This loop ends through the break after the service restarts. Any exception, such as
            // a file still held by the stopping service, is swallowed and the whole step is
            // retried after 500 ms; one that lasts ten tries is reported and ends the update.
            int tries = 0;
            do
            {
                // The stop is sent only while the service is running; on a retry after a failed
                // copy the service is already stopped, so this block is skipped and only the file
                // work repeats.
                if (service.Status == ServiceControllerStatus.Running)
                {
                    service.Stop();
                    do
                    {
                        // WaitForStatus blocks with no timeout until Stopped is reported, and the
                        // one-second sleep with the status recheck adds a pause before the files
                        // are overwritten.
                        service.WaitForStatus(ServiceControllerStatus.Stopped);
                        Thread.Sleep(1000);
                    } while (service.Status != ServiceControllerStatus.Stopped);
                }
                Application.DoEvents();
                try
                {
                    // Bitness picks which embedded pair is written; the service executable keeps
                    // one name for both, while the security library keeps its 64 or 32 suffix.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        writeFileStream("ElvoNex.Pharmacy.Updater._4._6.x64.ElvoNex.Pharmacy.Service.exe", $@"{path}\ElvoNex.Pharmacy.Service.exe");
                        writeFileStream("ElvoNex.Pharmacy.Updater._4._6.x64.BPJWSSecDN4_5_2_64_1.dll", $@"{path}\BPJWSSecDN4_5_2_64_1.dll");
                    }
                    else
                    {
                        writeFileStream("ElvoNex.Pharmacy.Updater._4._6.x86.ElvoNex.Pharmacy.Service.exe", $@"{path}\ElvoNex.Pharmacy.Service.exe");
                        writeFileStream("ElvoNex.Pharmacy.Updater._4._6.x86.BPJWSSecDN4_5_2_32_1.dll", $@"{path}\BPJWSSecDN4_5_2_32_1.dll");
                    }
                    txtLog.Text += $"وضعيت سرويس : {service.Status}" + Environment.NewLine;

                    // Older files are removed only after the new ones are written, and DeleteFile
                    // skips missing ones, so a retry over a half-cleaned folder does not fail
                    // here.
                    DeleteFile($@"{path}\BPJWSSecAnyCpu.dll");

                    if (Directory.Exists($@"{path}\dlls"))
                    {
                        DeleteFile($@"{path}\dlls\LZ4cc.x64.dll");
                        DeleteFile($@"{path}\dlls\LZ4cc.x86.dll");
                        DeleteFile($@"{path}\dlls\LZ4mm.x64.dll");
                        DeleteFile($@"{path}\dlls\LZ4mm.x86.dll");
                        // Directory.Delete without the recursive flag succeeds only on an empty
                        // folder, so any other file left in dlls throws and sends the step into
                        // the retry loop.
                        Directory.Delete($@"{path}\dlls");
                    }
                    // Start returns without waiting for Running, so the Started line logged next
                    // reflects the request rather than a confirmed status.
                    service.Start();

                    txtLog.Text += "کپي ورژن جديد سرويس با موفقيت انجام شد" + Environment.NewLine;
                    txtLog.Text += "وضعيت سرويس : Started " + Environment.NewLine;
                    break;
                }
                catch (Exception ex) when (++tries == 10)
                {
                    ReportFailure("سرويس", ex);
                    return;
                }
                catch (Exception) { }
                finally
                {
                    Thread.Sleep(500);
                }
            } while (true);

            Application.DoEvents();
            txtLog.Text += "بروز رسانی سرويس مديريت سپاس لطفا کمی صبر کنيد. . . " + Environment.NewLine;

            // The process list is taken once before the loop and nulled after the kill, so a retry
            // goes straight to the file work.
            var processes = Process.GetProcessesByName("ElvoNex.PIS.Manager");

            tries = 0;
            do
            {
                try
                {
                    if (processes != null && processes.Any())
                    {
                        // Only the first matching process is killed; Kill does not wait for it to
                        // exit, so a write that finds a file still held falls to the 1.5-second
                        // retry.
                        var p = Process.GetProcessesByName("ElvoNex.PIS.Manager").FirstOrDefault();
                        p?.Kill();
                        processes = null;
                    }

                    DeleteFile($@"{path}\KeyA2DllNew.dll");
                    DeleteFile($@"{path}\ElvoNex.Pharmacy.Domain.dll");
                    DeleteFile($@"{path}\SDK.dll");
                    DeleteFile($@"{path}\PIS.dll");
                    DeleteFile($@"{path}\PIS.bin");

                    // Ionic.Zip.dll is written only when absent, unlike the libraries below, which
                    // are overwritten on every run.
                    if (!File.Exists($@"{path}\Ionic.Zip.dll"))
                        writeFileStream("ElvoNex.Pharmacy.Updater._4._6.Any.Ionic.Zip.dll", $@"{path}\Ionic.Zip.dll");

                    writeFileStream("ElvoNex.Pharmacy.Updater._4._6.Any.nPKTB.dll", $@"{path}\nPKTB.dll");
                    writeFileStream("ElvoNex.Pharmacy.Updater._4._6.Any.PIS_OperationalMode_2_KeyA3.dll", $@"{path}\PIS_OperationalMode_2_KeyA3.dll");
                    writeFileStream("ElvoNex.Pharmacy.Updater._4._6.Any.ElvoNex.Pharmacy.Domain.dll", $@"{path}\ElvoNex.Pharmacy.Domain.dll");
                    writeFileStream("ElvoNex.Pharmacy.Updater._4._6.Any.ElvoNex.PIS.Manager.exe", $@"{path}\ElvoNex.PIS.Manager.exe");

                    using (RegistryKey rk = Registry.CurrentUser.OpenSubKey
                        ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        // The per-user Run value starts the manager at this user's logon; the path
                        // is quoted so a folder with spaces still parses as one command.
                        rk.SetValue("ElvoNex PIS Manager", "\"" + $@"{path}\ElvoNex.PIS.Manager.exe" + "\"");
                    }

                    Process.Start($@"{path}\ElvoNex.PIS.Manager.exe");

                    txtLog.Text += "کپي ورژن جديد مديريت سپاس با موفقيت انجام شد" + Environment.NewLine;


                    txtLog.Text += "عمليات بروزرسانی با موفقيت انجام شد";
                    Application.DoEvents();
                    btnRun.Enabled = true;
                    btnClose.Visible = true;
                    break;
                }
                catch (Exception ex) when (++tries == 10)
                {
                    ReportFailure("مديريت سپاس", ex);
                    return;
                }
                catch (Exception) { }
                finally
                {
                    Thread.Sleep(1500);
                }
            } while (true);
        }

        /// <summary>
        /// Logs the failure of a step and lets the user close the updater or run it again.
        /// </summary>
        private void ReportFailure(string step, Exception ex)
        {
            txtLog.Text += $"خطا در بروز رسانی {step} : {ex.Message}" + Environment.NewLine;
            btnRun.Enabled = true;
            btnClose.Visible = true;
        }

        /// <summary>
        /// A missing file is a no-op rather than an exception, which keeps repeated cleanup passes
        /// from failing.
        /// </summary>
        private void DeleteFile(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Copies one manifest resource into path; the resource name must match exactly, as in the
        /// x64, x86 and Any names above, and FileMode.Create truncates an existing file so a
        /// shorter new version leaves no old trailing bytes.
        /// </summary>
        private void writeFileStream(string resourceName, string path)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                // The byte count comes from stream.Length, so the loop never reads past the end
                // and each int from ReadByte fits the cast to byte.
                for (int i = 0; i < stream.Length; i++)
                    file.WriteByte((byte)stream.ReadByte());
                file.Close();
            }
        }
    }
}
