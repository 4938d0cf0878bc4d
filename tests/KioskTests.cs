/*
 * Drives the kiosk's forms from xUnit through one static helper that owns a single STA thread with
 * a message loop; every test creates, fills and clicks forms only through it, reaching private
 * controls and click handlers by reflection. Handlers that open a modal box are posted rather than
 * invoked, so the test thread stays free to find that box by its caption and set its result. The
 * constructor points the user settings at the test server and year, and the disposer stops the
 * idle timer, closes every open form and restores the snapshot, so each test starts from the same
 * settings. One test instead launches the kiosk as separate processes under a throwaway home
 * folder and reads the window titles from the X server.
 */
using ElvoNex.EPM.Appointment;
using ElvoNex.EPM.Appointment.Others;
using ElvoNex.EPM.Appointment.Properties;
using ElvoNex.EPM.Appointment.PubliClass;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElvoNex.Tests
{
    /// <summary>
    /// The kiosk's windows on a UI thread of their own, behind the lock check, against the test
    /// year; the saved settings are put back after each test.
    /// </summary>
    public class KioskTests : IDisposable
    {
        /// <summary>
        /// The caption the main window's switched-off tiles are expected to show when their reason
        /// text is empty or null; the tile test counts two boxes with it.
        /// </summary>
        private const string NotActive = "این گزینه فعال نشده است";
        /// <summary>
        /// Each user setting's value taken before the constructor changes anything, keyed by
        /// property name, so the disposer can write every one of them back.
        /// </summary>
        private readonly Dictionary<string, object> savedSettings = new Dictionary<string, object>();

        public KioskTests()
        {
            // The snapshot must be taken before the next lines overwrite ServerAddress and
            // DefaultDatabase; otherwise the disposer would restore the test values.
            foreach (SettingsProperty property in Settings.Default.Properties)
                savedSettings[property.Name] = Settings.Default[property.Name];
            Settings.Default.ServerAddress = TestDatabase.Server;
            Settings.Default.DefaultDatabase = TestDatabase.Year;
            // Save persists the test server and year to the user config, so forms that call Reload
            // still read them.
            Settings.Default.Save();
        }

        public void Dispose()
        {
            // The idle timer is a private static field of frmBase. It is fetched by reflection so
            // it can be stopped; otherwise it could fire and act on forms while they are being
            // torn down.
            var idle = (System.Windows.Forms.Timer)typeof(frmBase).GetField("idleTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Ui.Run(() =>
            {
                idle?.Stop();
                // Forms are closed newest first, so dialogs close before the windows that opened
                // them. The ToList copy is needed because closing a form removes it from OpenForms
                // while the loop runs.
                foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    form.Close();
            });
            // Restoring runs after the forms are closed, so no closing handler can save the test
            // values back over the snapshot.
            foreach (var setting in savedSettings)
                Settings.Default[setting.Key] = setting.Value;
            Settings.Default.Save();
        }

        [Fact]
        public void StartOpensTheServerDialogThenTheLockCheckRefuses()
        {
            // A fresh, empty HOME means the launched kiosk starts with no user config of its own.
            var home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var exe = new Uri(typeof(Manager).Assembly.CodeBase).LocalPath;
            Directory.CreateDirectory(home);
            try
            {
                // The titles are wrapped in quotes because xwininfo prints each window name in
                // quotes, so the check matches the whole name and not a fragment.
                var first = WindowsOf(exe, home, "\"تنظِمات ديتابيس\"", "\"مديريت نسخه الکترونيک\"");
                Assert.Contains("\"تنظِمات ديتابيس\"", first);
                Assert.Contains("\"مديريت نسخه الکترونيک\"", first);

                // The folder is the exe name, then "_Url_", then the 40 lowercase hex digits of
                // the SHA-1 of the exe's file URI in UTF-8. A user.config written there lets the
                // second launch start with the test server and year already set.
                var folder = Path.Combine(home, ".local/share/ElvoNex", "ElvoNex.EPM.Appointment.exe_Url_" +
                    string.Concat(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(new Uri(exe).AbsoluteUri)).Select(b => b.ToString("x2"))));
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "user.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                    "<sectionGroup name=\"userSettings\" type=\"System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\">" +
                    "<section name=\"ElvoNex.EPM.Appointment.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" />" +
                    "</sectionGroup></configSections><userSettings><ElvoNex.EPM.Appointment.Properties.Settings>" +
                    $"<setting name=\"ServerAddress\" serializeAs=\"String\"><value>{TestDatabase.Server}</value></setting>" +
                    $"<setting name=\"DefaultDatabase\" serializeAs=\"String\"><value>{TestDatabase.Year}</value></setting>" +
                    "</ElvoNex.EPM.Appointment.Properties.Settings></userSettings></configuration>");
                // With the settings present, the second launch is expected to go straight to the
                // lock-check window and never show the server dialog.
                var windows = WindowsOf(exe, home, "\"قفل\"");
                Assert.Contains("\"قفل\"", windows);
                Assert.DoesNotContain("\"تنظِمات ديتابيس\"", windows);
            }
            finally
            {
                // The temporary home is deleted even when an assertion fails, and WindowsOf has
                // already killed its processes.
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void ServerDialogListsTheYearsAndSavesTheConfirmedOne()
        {
            // Each form is built and shown on the UI thread and handed back, so later reflection
            // calls can reach its fields.
            var frm = Ui.Run(() => { var f = new frmServerConfig(); f.Show(); return f; });

            // A whitespace-only address is expected to be refused with a "Server" box before any
            // connection attempt. No progress form opens, and the years combo stays disabled.
            Ui.Run(() => Field<TextBox>(frm, "txtServerAddress").Text = " ");
            // The click is posted because the handler shows a modal box. A synchronous Run would
            // block until that box closed, and nothing would be left to answer it.
            Ui.Post(() => Call(frm, "btnCheckServer_Click"));
            Ui.Answer("Server", DialogResult.OK);
            Assert.Null(Ui.OpenForm(f => f.Text.StartsWith("در حال بررسي اتصال")));
            Assert.False(Ui.Run(() => Field<ComboBox>(frm, "cbYears").Enabled));

            // A name under the .invalid domain never resolves, so the connection check fails. The
            // test waits for the error box and for the progress form to go before it answers.
            Ui.Run(() => Field<TextBox>(frm, "txtServerAddress").Text = "nohost.invalid");
            Ui.Post(() => Call(frm, "btnCheckServer_Click"));
            Ui.WaitForm(f => f.Text == "Server" && f.Modal && f.Visible);
            Ui.Wait(() => Ui.OpenForm(f => f.Text.StartsWith("در حال بررسي اتصال")) == null);
            Ui.Answer("Server", DialogResult.OK);

            Ui.Run(() => Field<TextBox>(frm, "txtServerAddress").Text = TestDatabase.Server);
            // Run is used here, with no box to answer, because a reachable server fills the years
            // list without showing a modal box.
            Ui.Run(() => Call(frm, "btnCheckServer_Click"));
            var years = Field<ComboBox>(frm, "cbYears");
            Assert.True(Ui.Run(() => years.Enabled && Field<Control>(frm, "btnConfirm").Enabled));
            Ui.Run(() => years.SelectedValue = TestDatabase.Year);
            Ui.Post(() => Call(frm, "btnConfirm_Click"));
            // Confirming the chosen year shows one box with this caption. Answering it lets the
            // form close with OK.
            Ui.Answer("سال مالي", DialogResult.OK);

            Ui.Wait(() => frm.DialogResult == DialogResult.OK);
            // Reload discards the in-memory values and rereads the saved user config, so the
            // assertions check what the dialog persisted.
            Settings.Default.Reload();
            Assert.Equal(TestDatabase.Server, Settings.Default.ServerAddress);
            Assert.Equal(TestDatabase.Year, Settings.Default.DefaultDatabase);
        }

        [Fact]
        public void MainWindowLoadsItsListsTicksAndReturnsToTheStartWhenIdle()
        {
            TestDatabase.Connect("GeneralSetting", "MedicationTerminology", "CooprationInfo");
            // Two route terms differ only in TerminologyId. Only the IHIO row, C1, is expected in
            // PublicInfo.Route.
            TestDatabase.Execute("INSERT INTO MedicationTerminology (Code, Type, Term, TerminologyId) VALUES ('C1', @t, 'x', 'IHIO'), ('C2', @t, 'y', 'Tamin')",
                ("t", (int)Pharmacy.Models.MedicationTerminology.TerminologyType.IHIORoute));
            TestDatabase.Execute("INSERT INTO GeneralSetting (Parameter, Value) VALUES ('EPA_Setting', '{\"ActiveSupplementaryInsurance\":true}')");
            TestDatabase.Execute("INSERT INTO CooprationInfo (Id, Name) VALUES (1, 'x')");
            Settings.Default.IdleTimeout = 1;
            // The cached lists are cleared first, so the asserts below prove that frmMain's load
            // filled them in again.
            PublicInfo.Settings = null;
            PublicInfo.CooprationInfo = null;
            var main = Ui.Run(() => { var f = new frmMain(); f.Show(); return f; });

            Assert.NotNull(PublicInfo.Settings);
            Assert.NotNull(PublicInfo.CooprationInfo);
            Assert.True(PublicInfo.DBSetting.ActiveSupplementaryInsurance);
            Assert.Equal("C1", PublicInfo.Route.Single().Code);
            Assert.Empty(PublicInfo.Drop);
            // No puff rows are inserted, yet Term "3" is expected with Code "103". That list
            // therefore does not come from the MedicationTerminology table.
            Assert.Equal("103", PublicInfo.Puff.Single(x => x.Term == "3").Code);
            // Waits up to 15 seconds for the clock timer to write today's Shamsi date into the
            // label.
            Ui.Wait(() => Field<Label>(main, "lShamsiDate").Text == DateTime.Now.ToShamsi());

            Ui.Post(() => Call(main, "pbPaperPrescription_Click"));
            var dialog = Ui.WaitForm(f => f is EPM.Appointment.Paper.frmGetInfo && f.Visible);
            // After 1.5 seconds the dialog must still be open, so the idle check does not fire on
            // its own right after input.
            Thread.Sleep(1500);
            Assert.False(Ui.Run(() => dialog.IsDisposed));
            // Moving the private static last-input time two minutes back puts it beyond
            // IdleTimeout 1. On its next tick the idle timer is expected to close the dialog and
            // leave the main window open.
            typeof(frmBase).GetField("lastInput", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddMinutes(-2));
            Ui.Wait(() => dialog.IsDisposed && !main.IsDisposed);
        }

        [Fact]
        public void TilesOpenTheirDialogOrShowWhyTheyAreSwitchedOff()
        {
            TestDatabase.Connect();
            var main = Ui.Run(() => { var f = new frmMain(); f.Show(); return f; });
            // With TaminActiveStatus false, the Tamin tile is expected to open its dialog.
            Settings.Default.TaminActiveStatus = false;
            Ui.Post(() => Call(main, "pbTamin_Click"));
            var dialog = Ui.WaitForm(f => f is EPM.Appointment.Tamin.frmGetInfo);
            Ui.Run(() => dialog.Close());

            Settings.Default.IHIOActiveStatus = true;
            Settings.Default.IHIOInactiveReason = "بیمه سلامت در دسترس نیست";
            Settings.Default.PaperActiveStatus = true;
            Settings.Default.PaperInactiveReason = "";
            Settings.Default.ArmyInactiveReason = null;
            // These tiles are clicked with synchronous Run, so the boxes they show must be
            // non-modal. A modal box would keep Invoke from returning.
            Ui.Run(() => Call(main, "pbIHIO_Click"));
            Ui.Run(() => Call(main, "pbPaperPrescription_Click"));
            Ui.Run(() => Call(main, "pbArmy_Click"));

            // A non-empty reason becomes the box's caption. The empty and null reasons are
            // expected to fall back to NotActive, which accounts for the count of two.
            Assert.NotNull(Ui.OpenForm(f => f.Text == "بیمه سلامت در دسترس نیست"));
            Assert.Equal(2, Ui.Run(() => Application.OpenForms.Cast<Form>().Count(f => f.Text == NotActive)));
            Assert.Null(Ui.OpenForm(f => f is EPM.Appointment.IHIO.frmGetInfo || f is EPM.Appointment.Paper.frmGetInfo));
        }

        [Fact]
        public void GetInfoDialogClosesWithOkOnlyForAValidNationalCode()
        {
            var frm = Ui.Run(() => { var f = new EPM.Appointment.IHIO.frmGetInfo(); f.Show(); return f; });
            var code = Field<TextBox>(frm, "txtNationalCode");
            // Each bad input is expected to raise its own alert and leave DialogResult at None. An
            // empty field, five digits and a ten-digit code with the wrong last digit are each
            // tried in turn.
            foreach (var (text, alert) in new[]
            {
                ("", "کد ملي بیمه شده وارد نشده است"),
                ("12345", "طول کد ملي نمي تواند کمتر از 10 رقم باشد"),
                ("0012345678", "کد ملي وارد شده معتبر نمي باشد")
            })
            {
                Ui.Run(() => { code.Text = text; Call(frm, "btnConfirm_Click"); });
                Assert.NotNull(Ui.OpenForm(f => f.Text == alert));
                Assert.Equal(DialogResult.None, frm.DialogResult);
            }

            // This code differs from the refused one only in its last digit. It is the only one
            // expected to close the dialog with OK.
            Ui.Run(() => { code.Text = "0012345679"; Call(frm, "btnConfirm_Click"); });
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }

        [Theory]
        [InlineData("0000000140", true)]
        [InlineData("1111111111", false)]
        [InlineData("00123456a9", false)]
        public void NationalCodeCheckDigit(string code, bool valid)
        {
            Assert.Equal(valid, Extensions.CheckValidNationalCode(code));
        }

        [Fact]
        public void SettingsDialogSavesToTheSettingsAndTheDatabaseAndReadsThemBack()
        {
            TestDatabase.Connect("GeneralSetting");
            // The setting rows are loaded into PublicInfo before the form is built.
            PublicInfo.Settings = Pharmacy.Models.Setting.Get();
            Settings.Default.IdleTimeout = 5;
            var frm = Ui.Run(() => { var f = new frmSetting(); f.Show(); return f; });
            // The label is expected to show the database name from its eighth character onward.
            Assert.Equal(TestDatabase.Year.Substring(7), Ui.Run(() => Field<Label>(frm, "lCurrentDatabase").Text));

            Ui.Run(() =>
            {
                Field<CheckBox>(frm, "chTaminActiveStatus").Checked = true;
                Field<TextBox>(frm, "txtTaminInactiveReason").Text = "تعطیل";
                Field<TabControl>(frm, "xtcSetting").SelectedTab = Field<TabPage>(frm, "xtraTabPageSettings");
                // The empty idle timeout text is expected to be saved as 0.
                Field<TextBox>(frm, "txtIdleTimeout").Text = "";
                foreach (var name in new[] { "دی", "آسیا", "ایران" })
                {
                    Field<TextBox>(frm, "txtInsuranceName").Text = name;
                    Call(frm, "btnAddInsurance_Click");
                }
                var list = Field<ListBox>(frm, "lbSupplementaryInsurance");
                // The first remove call runs with whatever the list has selected. The second one
                // removes the entry that FindString selected by name.
                Call(frm, "btnRemoveInsurance_Click");
                list.SelectedIndex = list.FindString("ایران");
                Call(frm, "btnRemoveInsurance_Click");
                Field<CheckBox>(frm, "chUseDefaultPrinter").Checked = false;
            });
            // Select Printer opens the modal "Print" dialog, so the click is posted. The copies
            // field, the only NumericUpDown inside a GroupBox, is set to 2 and the dialog is
            // accepted.
            Ui.Post(() => Call(frm, "btnSelectPrinter_Click"));
            var print = Ui.WaitForm(f => f.Text == "Print" && f.Modal && f.Visible);
            Ui.Run(() =>
            {
                print.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<NumericUpDown>()).Single().Value = 2;
                ((Button)print.AcceptButton).PerformClick();
            });
            // Adding a name that is already listed is expected to show a box with an empty
            // caption, which is answered OK. The list is unchanged.
            Ui.Post(() =>
            {
                Field<TextBox>(frm, "txtInsuranceName").Text = "آسیا";
                Call(frm, "btnAddInsurance_Click");
            });
            Ui.Answer("", DialogResult.OK);
            Ui.Run(() => Call(frm, "btnConfirm_Click"));

            Settings.Default.Reload();
            Assert.True(Settings.Default.TaminActiveStatus);
            Assert.Equal("تعطیل", Settings.Default.TaminInactiveReason);
            Assert.Equal(0, Settings.Default.IdleTimeout);
            Assert.False(Settings.Default.UseDefaultPrinter);

            // A second form instance reads everything back: the insurers from the database, and
            // the printer name and copy count from the saved print setting.
            frm = Ui.Run(() => { var f = new frmSetting(); f.Show(); return f; });
            Assert.True(Ui.Run(() => Field<CheckBox>(frm, "chTaminActiveStatus").Checked));
            // The two insurers left are expected back in this order, which differs from the order
            // they were added.
            Assert.Equal(new[] { "آسیا", "دی" }, Ui.Run(() => Field<ListBox>(frm, "lbSupplementaryInsurance").Items.Cast<string>().ToArray()));
            Assert.Equal("PDF", Ui.Run(() => Field<Label>(frm, "lPrinterName").Text));
            Assert.Equal(2, Ui.Run(() => Field<PrintDialog>(frm, "PrintDialog").PrinterSettings.Copies));

            Ui.Run(() =>
            {
                // Going back to the default printer is expected to clear the saved PrintSetting to
                // an empty string.
                Field<CheckBox>(frm, "chUseDefaultPrinter").Checked = true;
                Call(frm, "btnConfirm_Click");
            });
            Settings.Default.Reload();
            Assert.Equal("", Settings.Default.PrintSetting);
        }

        [Fact]
        public void YearSwitchThatFailsStaysOnTheSavedDefault()
        {
            TestDatabase.Connect();
            PublicInfo.Settings = Pharmacy.Models.Setting.Get();
            // A Year row whose database is absent is added to the manager database. The current
            // year's code is renamed so that it no longer matches DefaultDatabase, and the label
            // is therefore expected to be empty.
            Manager("INSERT INTO `Year` (Code, Name) VALUES ('ElvoNexMissing', '1399')");
            Manager($"UPDATE `Year` SET Code = 'ElvoNexRenamed' WHERE Code = '{TestDatabase.Year}'");
            try
            {
                var frm = Ui.Run(() => { var f = new frmSetting(); f.Show(); return f; });
                Assert.Equal("", Ui.Run(() => Field<Label>(frm, "lCurrentDatabase").Text));
                Ui.Run(() => Field<ComboBox>(frm, "cbYears").SelectedValue = "ElvoNexMissing");
                Ui.Post(() => Call(frm, "btnCheckDatabase_Click"));
                // The first box asks whether to switch and is answered Yes. The second reports the
                // failure and is answered OK.
                Ui.Answer("سال مالي", DialogResult.Yes);
                Ui.Answer("سال مالي", DialogResult.OK);

                Settings.Default.Reload();
                Assert.Equal(TestDatabase.Year, Settings.Default.DefaultDatabase);
                // Warehouse rows still come back, so data access stays on the test year and not on
                // the missing one.
                Assert.NotEmpty(Pharmacy.Models.Pyramid.Warehouse.Get());
            }
            finally
            {
                // The finally block puts the Year table back even when an assertion fails, so
                // other tests still find their year by code.
                Manager("DELETE FROM `Year` WHERE Code = 'ElvoNexMissing'");
                Manager($"UPDATE `Year` SET Code = '{TestDatabase.Year}' WHERE Code = 'ElvoNexRenamed'");
            }
        }

        private static void Manager(string sql)
        {
            // Each statement opens its own connection to the ElvoNexManager database, which holds
            // the Year table, and closes it on return.
            using (var connection = new MySqlConnection($"Server={TestDatabase.Server};Database=ElvoNexManager;User ID=sa;Password=<sa-password>"))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The titles of the windows the kiosk shows when started with the given home folder through
        /// the runtime named after it, as the README starts it: one copy for each awaited title, each
        /// started once the one before shows its title.
        /// </summary>
        private static string WindowsOf(string exe, string home, params string[] titles)
        {
            // The launcher sits at a path relative to the test binaries and takes the kiosk exe as
            // its one quoted argument.
            var runtime = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../001_ElvoNexEPMAppointment/bin/Debug/ElvoNex.EPM.Appointment");
            var info = new ProcessStartInfo(runtime, $"\"{exe}\"") { UseShellExecute = false };
            // Overriding HOME redirects where the launched kiosk keeps its user settings.
            info.EnvironmentVariables["HOME"] = home;
            var processes = new List<Process>();
            var windows = "";
            foreach (var title in titles)
            {
                // One process is started for each title. The next process starts only after the
                // previous title shows or 60 polls (30 seconds) run out. If the latest snapshot
                // already holds the next title, no poll runs for it.
                processes.Add(Process.Start(info));
                for (var i = 0; i < 60 && !windows.Contains(title); i++)
                {
                    Thread.Sleep(500);
                    // Each poll reads the X server's full window tree as text. Only the last
                    // snapshot is returned, so earlier titles must still be on screen when it is
                    // taken.
                    var tree = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
                    using (var xwininfo = Process.Start(tree))
                        windows = xwininfo.StandardOutput.ReadToEnd();
                }
            }
            // Copies still running are killed and awaited, so none outlives the test or holds
            // files in the home folder being deleted.
            foreach (var process in processes.Where(p => !p.HasExited))
            {
                process.Kill();
                process.WaitForExit();
            }
            return windows;
        }

        private static T Field<T>(object target, string name)
        {
            // The walk goes up through base types because GetField with NonPublic does not return
            // private fields declared on a base class.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        private static void Call(object target, string method)
        {
            var type = target.GetType();
            // The walk climbs to the type that declares the handler itself. Handlers are invoked
            // as event handlers, with a null sender and EventArgs.Empty.
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// One UI thread with its message loop for every window the tests open.
        /// </summary>
        private static class Ui
        {
            /// <summary>
            /// A control whose handle lives on the UI thread. Invoke and BeginInvoke on it marshal
            /// work onto that thread.
            /// </summary>
            private static Control control;
            /// <summary>
            /// The last exception the message loop caught. Run swaps it out and clears it, so each
            /// exception fails exactly one call.
            /// </summary>
            private static Exception thrown;

            static Ui()
            {
                var ready = new ManualResetEventSlim();
                Control created = null;
                var thread = new Thread(() =>
                {
                    // Exceptions escaping a handler during message processing go to this handler
                    // instead of ending the loop. They are recorded and not thrown.
                    Application.ThreadException += (s, e) => thrown = e.Exception;
                    created = new Control();
                    // Reading Handle creates the window handle on this thread. Without a handle,
                    // Invoke would have no thread to marshal to.
                    created.Handle.ToInt64();
                    ready.Set();
                    // Application.Run runs without a main form, so the loop lasts for the life of
                    // the background thread and closing forms never stops it.
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // The static constructor blocks until the thread has its control. Every later call
                // can therefore use control directly.
                ready.Wait();
                control = created;
            }

            /// <summary>
            /// Runs on the UI thread; an exception a window's event handler let through fails the call.
            /// </summary>
            public static T Run<T>(Func<T> func)
            {
                // Invoke waits for func on the UI thread and rethrows any exception func throws
                // itself.
                var result = (T)control.Invoke(func);
                Assert.Null(Interlocked.Exchange(ref thrown, null));
                return result;
            }

            public static void Run(Action action) => Run(() => { action(); return 0; });

            /// <summary>
            /// BeginInvoke returns at once. This lets the test thread go on to find and answer a
            /// modal box that the action opens; an exception from the action fails the next Run.
            /// </summary>
            public static void Post(Action action) => control.BeginInvoke(action);

            public static Form OpenForm(Func<Form, bool> match) =>
                Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(match));

            public static void Wait(Func<bool> condition)
            {
                // The condition is polled on the UI thread every 100 ms, up to 150 times (about 15
                // seconds). A final check then fails the test if it still does not hold.
                for (var i = 0; i < 150 && !Run(condition); i++)
                    Thread.Sleep(100);
                Assert.True(Run(condition));
            }

            public static Form WaitForm(Func<Form, bool> match)
            {
                Wait(() => OpenForm(match) != null);
                return OpenForm(match);
            }

            /// <summary>
            /// Gives the answer to the message box with the given caption once it shows.
            /// </summary>
            public static void Answer(string caption, DialogResult answer)
            {
                // Requiring Modal and Visible picks the box while it is showing and not a form
                // that merely has the same caption. Setting DialogResult closes it, and the wait
                // makes sure it is gone before the caller goes on.
                var box = WaitForm(f => f.Text == caption && f.Modal && f.Visible);
                Run(() => box.DialogResult = answer);
                Wait(() => !box.Visible);
            }
        }
    }
}
