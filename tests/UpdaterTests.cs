/*
 * Tests of the updater window. Each test either runs the real program's entry point or calls the
 * form's private button handlers, found by reflection. The constructor saves and then removes the
 * service's registry key, and saves the Run value. Install copies the build into a fresh temp
 * folder and registers it as the service. Dispose kills every process whose command line names
 * that folder, puts the keys back and deletes the folder. Processes are found through /proc and
 * the service through ServiceController.
 */
using ElvoNex.Pharmacy.Updater._4._6;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElvoNex.Tests
{
    public class UpdaterTests : IDisposable
    {
        const string ServiceKey = @"SYSTEM\CurrentControlSet\Services\ElvoNexPharmacyService";
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        const string RunValue = "ElvoNex PIS Manager";
        /// <summary>
        /// The folder is unique per test instance, so any command line that contains it belongs to
        /// this test.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "ElvoNexUpdater" + Guid.NewGuid().ToString("N"));
        readonly object savedRun;
        /// <summary>
        /// All values of the service key as name/value pairs, or null when the key did not exist.
        /// In that case Dispose leaves the key deleted.
        /// </summary>
        readonly (string, object)[] savedService;
        readonly ServiceRegistry registry;

        // The service and the PIS manager the update starts read the database from the service's key.
        public UpdaterTests()
        {
            TestDatabase.Connect("GeneralSetting");
            using (var rk = Registry.LocalMachine.OpenSubKey(ServiceKey))
                savedService = rk?.GetValueNames().Select(name => (name, rk.GetValue(name))).ToArray();
            // Each test starts with no service installed; a test that needs one calls Install.
            Registry.LocalMachine.DeleteSubKeyTree(ServiceKey, false);
            using (var rk = Registry.CurrentUser.CreateSubKey(RunKey))
                savedRun = rk.GetValue(RunValue);
            registry = new ServiceRegistry();
        }

        public void Dispose()
        {
            // Processes running from the folder are ended before it is deleted.
            foreach (var id in ProcessesIn(folder))
                Process.GetProcessById(id).Kill();
            Registry.LocalMachine.DeleteSubKeyTree(ServiceKey, false);
            if (savedService != null)
                using (var rk = Registry.LocalMachine.CreateSubKey(ServiceKey))
                    foreach (var (name, value) in savedService)
                        rk.SetValue(name, value);
            Restore(Registry.CurrentUser, RunKey, RunValue, savedRun);
            registry.Dispose();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void ProgramOpensTheWindowAndCloseEndsIt()
        {
            // Runs the updater's entry point on an STA thread, as Windows Forms requires. The
            // thread is a background thread, so a window that never closes does not keep the test
            // process alive.
            var thread = new Thread(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            frmMain form = null;
            // Waits up to about ten seconds, 100 tries of 100 ms, for the main form to appear.
            for (var i = 0; i < 100 && form == null; i++, Thread.Sleep(100))
                form = Application.OpenForms.OfType<frmMain>().FirstOrDefault();

            Assert.NotNull(form);
            // The close handler runs on the form's own thread through Invoke. Join then shows that
            // closing ended the program within ten seconds.
            form.Invoke(new Action(() => Handler("btnClose_Click").Invoke(form, new object[] { null, EventArgs.Empty })));
            Assert.True(thread.Join(10000));
        }

        [Fact]
        public void MissingServiceIsReportedAndNothingIsWritten()
        {
            // Install is not called, and the constructor removed the service key, so the update
            // finds no service.
            var (log, closeShown) = Update();

            Assert.Contains("ElvoNexPharmacyService نصب نشده است", log);
            Assert.True(closeShown);
            Assert.Equal(savedRun, Registry.CurrentUser.OpenSubKey(RunKey).GetValue(RunValue));
        }

        [Fact]
        public void UpdateReplacesTheRunningServiceAndStartsThePISManager()
        {
            Install();
            Service().Start();
            Assert.True(Running());
            // Before the update exactly one process runs from the folder, which is the service.
            var oldService = ProcessesIn(folder).Single();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElvoNex.PIS.Manager.exe"), Path.Combine(folder, "ElvoNex.PIS.Manager.exe"));
            // The old manager gets the folder's manager path as its argument, so its command line
            // names the folder.
            var oldManager = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../005_ElvoNexPISManager/bin/Debug/ElvoNex.PIS.Manager"),
                "\"" + Path.Combine(folder, "ElvoNex.PIS.Manager.exe") + "\"");
            // Two seconds pass, and the manager must still be running then, so its later exit can
            // be put down to the update.
            Thread.Sleep(2000);
            Assert.False(oldManager.HasExited);

            var (log, closeShown) = Update();

            Assert.True(closeShown, log);
            Assert.True(Running());
            // The earlier service process is gone, so the service was restarted rather than left
            // running.
            Assert.DoesNotContain(oldService, ProcessesIn(folder));
            Assert.True(oldManager.WaitForExit(10000));
            // These files must end up byte for byte equal to the test build's copies.
            foreach (var file in new[] { "ElvoNex.Pharmacy.Service.exe", "ElvoNex.PIS.Manager.exe", "ElvoNex.Pharmacy.Domain.dll", "PIS_OperationalMode_2_KeyA3.dll" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)), File.ReadAllBytes(Path.Combine(folder, file)));
            Assert.True(File.Exists(Path.Combine(folder, "BPJWSSecDN4_5_2_64_1.dll")) && File.Exists(Path.Combine(folder, "nPKTB.dll")) && File.Exists(Path.Combine(folder, "Ionic.Zip.dll")));
            var manager = $@"{folder}\ElvoNex.PIS.Manager.exe";
            // The Run value holds the quoted manager path, joined with a backslash.
            Assert.Equal("\"" + manager + "\"", Registry.CurrentUser.OpenSubKey(RunKey).GetValue(RunValue));
            // The command lines of all processes in the folder are joined and searched for the
            // backslash path, which shows that a new manager was started.
            Assert.Contains(manager, ProcessesIn(folder).Select(id => File.ReadAllText($"/proc/{id}/cmdline")).Aggregate((a, b) => a + b));
        }

        [Fact]
        public void OldFilesAreDeletedAnExistingIonicZipIsKeptAndALastingFailureIsReported()
        {
            Install();
            Directory.CreateDirectory(Path.Combine(folder, "dlls"));
            // These are files the update must delete, two of them inside the dlls subfolder.
            var old = new[] { "BPJWSSecAnyCpu.dll", "KeyA2DllNew.dll", "SDK.dll", "PIS.dll", "PIS.bin", "dlls/LZ4cc.x64.dll", "dlls/LZ4mm.x86.dll" };
            foreach (var file in old)
                File.WriteAllText(Path.Combine(folder, file), "old");
            File.WriteAllText(Path.Combine(folder, "Ionic.Zip.dll"), "kept");

            // Another file in dlls keeps the folder from being deleted.
            File.WriteAllText(Path.Combine(folder, "dlls/other.txt"), "other");
            // First run: after the lasting failure the close button must still be shown, and the
            // log must hold the first message and lack the second.
            var (log, closeShown) = Update();
            Assert.True(closeShown, log);
            Assert.Contains("خطا در بروز رسانی سرويس", log);
            Assert.DoesNotContain("مديريت سپاس", log);
            // With the extra file removed, the next run can delete the folder.
            File.Delete(Path.Combine(folder, "dlls/other.txt"));

            (log, closeShown) = Update();

            Assert.True(closeShown, log);
            // The second run removes the dlls folder and the old files, keeps the existing
            // Ionic.Zip.dll content instead of overwriting it, and leaves the service running.
            Assert.False(Directory.Exists(Path.Combine(folder, "dlls")));
            Assert.DoesNotContain(old, file => File.Exists(Path.Combine(folder, file)));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(folder, "Ionic.Zip.dll")));
            Assert.True(Running());

            // A folder stands where nPKTB.dll goes.
            File.Delete(Path.Combine(folder, "nPKTB.dll"));
            Directory.CreateDirectory(Path.Combine(folder, "nPKTB.dll"));
            (log, closeShown) = Update();
            Assert.True(closeShown, log);
            Assert.Contains("خطا در بروز رسانی مديريت سپاس", log);
            Assert.DoesNotContain("عمليات بروزرسانی با موفقيت انجام شد", log);
        }

        /// <summary>
        /// Looks the service up by name on every call, so its status is current; returns null when
        /// no such service exists.
        /// </summary>
        static ServiceController Service() => ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "ElvoNexPharmacyService");

        static bool Running()
        {
            // Polls for up to about ten seconds. The final read gives the answer either way.
            for (var i = 0; i < 100 && Service().Status != ServiceControllerStatus.Running; i++)
                Thread.Sleep(100);
            return Service().Status == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Null means the value was absent before, so it is deleted; false avoids an error if it is
        /// already gone.
        /// </summary>
        static void Restore(RegistryKey root, string key, string name, object value)
        {
            using (var rk = root.CreateSubKey(key))
                if (value == null) rk.DeleteValue(name, false); else rk.SetValue(name, value);
        }

        /// <summary>
        /// Finds private instance methods of the form by name. Returns null if no method matches.
        /// </summary>
        static MethodInfo Handler(string name) => typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);

        // The service as installed: its build and the libraries beside it, in a folder of its own.
        void Install()
        {
            Directory.CreateDirectory(folder);
            // Copies every DLL of the test build plus the service executable, so the installed
            // service is the current build.
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Append(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElvoNex.Pharmacy.Service.exe")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            using (var rk = Registry.LocalMachine.CreateSubKey(ServiceKey))
            {
                // The executable path is quoted in ImagePath.
                rk.SetValue("ImagePath", "\"" + Path.Combine(folder, "ElvoNex.Pharmacy.Service.exe") + "\"");
                rk.SetValue("Name", "ElvoNexPharmacyService");
                rk.SetValue("DisplayName", "ElvoNex Pharmacy Service");
            }
        }

        // Runs the Run button's handler on a thread of its own, since its steps retry.
        // Mono takes a program's folder from its path by '/' only, so the PIS manager, started by a
        // path with '\', finds its libraries through MONO_PATH, as the README says.
        (string, bool) Update()
        {
            Environment.SetEnvironmentVariable("MONO_PATH", folder);
            (string, bool) result = (null, false);
            // The form is shown and the Run handler is invoked on the same thread. Because the
            // handler returns only after all its steps, the log text and the close button's
            // visibility are read before the form is disposed.
            var thread = new Thread(() =>
            {
                using (var form = new frmMain())
                {
                    form.Show();
                    Handler("btnRun_Click").Invoke(form, new object[] { null, EventArgs.Empty });
                    result = (form.Controls["txtLog"].Text, form.Controls["btnClose"].Visible);
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails after 60 seconds rather than hanging the test run if the retries never end.
            Assert.True(thread.Join(60000), "the update did not end");
            // The variable is cleared so that later programs started by other tests do not load
            // from this folder.
            Environment.SetEnvironmentVariable("MONO_PATH", null);
            return result;
        }

        /// <summary>
        /// Process ids are the all-digit /proc entries. Each is kept when its cmdline contains the
        /// folder. A process that ends between listing and reading raises IOException and is
        /// skipped.
        /// </summary>
        static int[] ProcessesIn(string folder) => Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(n => n.All(char.IsDigit))
            .Where(n => { try { return File.ReadAllText($"/proc/{n}/cmdline").Contains(folder); } catch (IOException) { return false; } })
            .Select(int.Parse).ToArray();
    }
}
