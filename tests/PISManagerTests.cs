/*
 * Exercises the PIS manager's rounds against a folder of JSON files that the node URL points to,
 * with the PIS tables emptied and seeded by the helpers before each test. Each test writes the
 * node's replies, inserts request or dispensed rows, and calls one round directly. It then checks
 * the statuses, error texts and derived columns the round left in the tables, or the dispensed
 * message file it wrote. One test runs the whole program as a Mono process, with its event log
 * redirected into the node folder, and waits for it to pick up a request on its own.
 */
using ElvoNex.PIS.Manager;
using ElvoNex.Pharmacy.Models;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ElvoNex.Tests
{
    public class PISManagerTests
    {
        /// <summary>
        /// One order with product code 123 and a single ingredient coded 9, reused by the tests
        /// that need a well-formed prescription.
        /// </summary>
        const string Order = "{\"ProductCode\":{\"Coded_string\":\"123\",\"Value\":\"Tab A\",\"Terminology_id\":\"FDO-IR\"},\"TotalNumber\":{\"Magnitude\":2},"
            + "\"Ingredient\":[{\"Item\":{\"Coding\":{\"Coded_string\":\"9\",\"Value\":\"X\"}},\"Amount\":{\"Magnitude\":1},\"AmountMax\":{\"Magnitude\":2},\"Role\":{\"Coded_string\":\"R\"}}]}";

        [Fact]
        public void ProgramConnectsFromTheRegistryLogsTheSdkVersionAndRunsTheRounds()
        {
            PISNode.Manager();
            PISNode.Write("prescription_TAMIN_ABC", PISNode.Prescription("[" + Order + "]"));
            PISNode.AddRequest("01ABC");
            string log = Path.Combine(PISNode.Folder, "eventlog");
            // The manager assembly is run under mono. MONO_EVENTLOG_TYPE set to "local:" plus a
            // folder makes Mono write event-log entries as files under that folder.
            var start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(PISManager).Assembly.CodeBase).LocalPath + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + log;
            using (new ServiceRegistry())
            using (Process program = Process.Start(start))
            {
                try
                {
                    // Polls every 500 ms, up to 30 seconds, until the program has taken the
                    // request. The program must still be running then, so it has not crashed.
                    for (int i = 0; i < 60 && PISReceivedPrescription.GetAllNotReceived().Any(); i++)
                        Thread.Sleep(500);
                    Assert.False(program.HasExited);
                }
                finally
                {
                    program.Kill();
                    program.WaitForExit();
                }
            }
            Assert.Empty(PISReceivedPrescription.GetAllNotReceived());
            var sdk = typeof(SDK.Service).Assembly.GetName();
            // Some log file must hold both the entry with instance ID 1700 and the version line
            // built from the referenced SDK assembly's version.
            Assert.Contains(Directory.GetFiles(log, "*.log", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("InstanceID: 1700") && File.ReadAllText(f).Contains(
                $"PIS SDK Version : PIS_OperationalMode_2_KeyA3 {sdk.Version} , Type : PIS_OperationalMode_2_KeyA3 , Full Version : {sdk.Version}"));
        }

        [Fact]
        public void ReceivedPrescriptionIsSavedWithItsOrdersAndIngredients()
        {
            var manager = PISNode.Manager();
            PISNode.Write("prescription_TAMIN_ABC", PISNode.Prescription("[" + Order + "]"));
            PISNode.AddRequest("01ABC");

            manager.GetAllPrescriptionByHID();

            Assert.Empty(PISReceivedPrescription.GetAllNotReceived());
            // Status 1 marks the received row, and InsurerName comes from the HID prefix 01.
            Assert.Equal(PISNode.NationalCode, TestDatabase.Execute("SELECT NationalCode FROM PISReceivedPrescription WHERE Status = 1 AND InsurerName = 'TAMIN'"));
            // The node's admission is 1403/01/15 10:30:00 (Shamsi).
            Assert.Equal(new DateTime(2024, 4, 3, 10, 30, 0), TestDatabase.Execute("SELECT AdmissionDate FROM PISReceivedPrescription"));
            // The product code 123 is expected to be stored left-padded to five characters as
            // 00123.
            Assert.Equal("00123", TestDatabase.Execute("SELECT FDOCode FROM PISReceivedPrescriptionDetail"));
            Assert.Equal("9", TestDatabase.Execute("SELECT eRxCode FROM PISReceivedPrescriptionDetailIngredients"));
        }

        [Fact]
        public void HidPrefixPicksTheInsurerAndEachMissingPartIsReported()
        {
            var manager = PISNode.Manager();
            // Each file drops one more required part than the one after it. Each is expected to
            // yield its own error message, and every row stays in the not-received list.
            PISNode.Write("prescription_TAMIN_A", "{}");
            PISNode.Write("prescription_IHIO_B", "{\"Composition\":{}}");
            PISNode.Write("prescription_BITSA_C", "{\"Composition\":{\"Admission\":{}}}");
            PISNode.Write("prescription_TAMIN_D", "{\"Composition\":{\"Admission\":{},\"Insurance\":{}}}");
            PISNode.Write("prescription_TAMIN_E", "{\"Composition\":{\"Admission\":{},\"Insurance\":{\"Insurer\":{}}}}");
            PISNode.Write("prescription_TAMIN_F", PISNode.Prescription("[]"));
            // Prefix 01 reads the TAMIN files, 02 reads IHIO and 09 reads BITSA. 01G has no file
            // and is expected to end as ERROR. "1" is expected to be rejected as an invalid HID,
            // and XYZ to end as a validation exception.
            foreach (var hid in new[] { "01A", "02B", "09C", "01D", "01E", "01F", "01G", "1", "XYZ" })
                PISNode.AddRequest(hid);

            manager.GetAllPrescriptionByHID();

            var rows = PISReceivedPrescription.GetAllNotReceived().ToDictionary(x => x.HID);
            Assert.StartsWith(" (Composition Object)", rows["01A"].ErrorMessage);
            Assert.StartsWith(" (Admission Object)", rows["02B"].ErrorMessage);
            Assert.EndsWith("فاقد اطلاعات بیمه ای است", rows["09C"].ErrorMessage);
            Assert.EndsWith("سازمان بیمه گر است", rows["01D"].ErrorMessage);
            Assert.StartsWith(" (MedicationPrescriptions Object)", rows["01E"].ErrorMessage);
            Assert.StartsWith(" (Composition.MedicationPrescriptions.Orders Object)", rows["01F"].ErrorMessage);
            Assert.Equal(PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION, rows["01F"].Status);
            Assert.Equal(PISReceivedPrescription.ReceivedPrescriptionStatus.ERROR, rows["01G"].Status);
            Assert.Equal("Invalid HID code.", rows["1"].ErrorMessage);
            Assert.Equal(PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION, rows["XYZ"].Status);
        }

        [Fact]
        public void DispensedPrescriptionIsSentWithItsReplacementDrug()
        {
            var manager = PISNode.Manager();
            // The sender row is inserted with Status 1. Detail row 10 is the drug and row 11, with
            // ParentId 10, is its replacement with batch B2.
            PISNode.AddDispensed(1, 1370);
            PISNode.WritePersonAndInsurance();
            PISNode.Write("drug_111", "{\"IRC\":{\"Coded_string\":\"111\"},\"DrugGenericName\":\"GENERIC A\"}");

            manager.SendPrescription();

            // Status 2 with no error text marks a sent prescription. The message is written to the
            // node folder as dispensed_ plus its MessageUId.
            Assert.Equal(2, Convert.ToInt32(TestDatabase.Execute("SELECT Status FROM PISSenderPrescription WHERE PrescriptionId = 1 AND ErrorMessage IS NULL")));
            string messageUId = (string)TestDatabase.Execute("SELECT MessageUId FROM PISSenderPrescription");
            string message = File.ReadAllText(Path.Combine(PISNode.Folder, "dispensed_" + messageUId + ".json"));
            Assert.Contains("\"Value\":\"GENERIC A\"", message);
            Assert.Contains("\"ReplaceMedication\":{\"BatchNumber\":\"B2\"", message);
            // The unit is expected to be Vial for the replacement row named "Amp vial B".
            Assert.Contains("\"Unit\":\"Vial\"", message);
            // The prescription's admission, 2024-04-03 10:30:00, is 1403/01/15 (Shamsi).
            Assert.Contains("\"DateDispense\":{\"Day\":15,\"Month\":1,\"Year\":1403}", message);

            PISNode.AddDispensed(2, 1370);
            // Insurer box 12 has no terminology row, yet the second prescription is still expected
            // to be sent.
            PISNode.WritePersonAndInsurance(box: "12");
            manager.SendPrescription();
            Assert.Equal(2, Convert.ToInt32(TestDatabase.Execute("SELECT Status FROM PISSenderPrescription WHERE PrescriptionId = 2 AND ErrorMessage IS NULL")));
        }

        [Fact]
        public void BirthYearAndInsuranceRefusalsAreStoredAsFailures()
        {
            var manager = PISNode.Manager();
            // Prescription 1 has birth year 1200 and is expected to fail on the birth date.
            // Prescription 2 has no insurance file on the node and is expected to fail the
            // insurance call-up. Both end with Status 3 and no message file.
            PISNode.AddDispensed(1, 1200);
            PISNode.AddDispensed(2, 1370);
            PISNode.Write("person_" + PISNode.NationalCode, "{\"NationalCode\":\"" + PISNode.NationalCode + "\",\"BirthDate\":{\"Year\":1370}}");

            manager.SendPrescription();

            Assert.Contains("تاریخ تولد", (string)TestDatabase.Execute("SELECT ErrorMessage FROM PISSenderPrescription WHERE PrescriptionId = 1 AND Status = 3"));
            Assert.Equal("CallupInsurance : فاقد استحقاق درمان فعال ", TestDatabase.Execute("SELECT ErrorMessage FROM PISSenderPrescription WHERE PrescriptionId = 2 AND Status = 3"));
            Assert.Empty(Directory.GetFiles(PISNode.Folder, "dispensed_*"));
        }

        [Fact]
        public void ValidationErrorsAreStoredAndNothingIsSent()
        {
            var manager = PISNode.Manager();
            // With no detail rows, validation fails before sending. The row gets Status 3, the
            // Validation category and a MessageUId, but no file is written.
            PISNode.AddDispensed(1, 1370, withRows: false);
            PISNode.WritePersonAndInsurance();

            manager.SendPrescription();

            Assert.Equal("Validation", TestDatabase.Execute("SELECT ErrorCategoryType FROM PISSenderPrescription WHERE Status = 3 AND MessageUId IS NOT NULL"));
            Assert.Empty(Directory.GetFiles(PISNode.Folder, "dispensed_*"));
        }

        [Fact]
        public void CheckedPrescriptionBecomesUnsentOrErrorByWhetherItExists()
        {
            var manager = PISNode.Manager();
            PISNode.AddDispensed(1, 1370);
            // Both rows start at Status 0. Prescription 1 exists and is expected to become 1,
            // while prescription 2 has no PISPyramidPrescription row and is expected to become 3.
            TestDatabase.Execute("UPDATE PISSenderPrescription SET Status = 0");
            TestDatabase.Execute("INSERT INTO PISSenderPrescription (Id, PrescriptionId, Status) VALUES (@g, 2, 0)", ("g", Guid.NewGuid().ToString()));

            manager.CheckPrescription();

            Assert.Equal("1,3", TestDatabase.Execute("SELECT GROUP_CONCAT(Status ORDER BY PrescriptionId) FROM PISSenderPrescription"));
        }

        [Fact]
        public void ActiveIdsAreStoredByNationalCodeAndAnUnknownIssuerFailsTheLookup()
        {
            var manager = PISNode.Manager();
            PISNode.Write("active_" + PISNode.NationalCode, "[{\"ID\":\"H1\",\"Issuer\":\"TAMIN\"},{\"ID\":\"H2\",\"Issuer\":\"TAMIN\"}]");
            PISNode.Write("active_MOI_BAFIA_B1", "[{\"ID\":\"H3\",\"Issuer\":\"UNKNOWN\"}]");
            var byCode = Guid.NewGuid();
            var byPerson = Guid.NewGuid();
            var notFound = Guid.NewGuid();
            // The three requests are a national code with a file, a person identifier whose file
            // names an unknown issuer, and a code with no file at all.
            TestDatabase.Execute("INSERT INTO PISGetActivePrescriptionId (Id, Code, IsPersonIdentifier, Status) VALUES (@a, @nc, 0, 0), (@b, 'B1', 1, 0), (@c, '0000000000', 0, 0)",
                ("a", byCode.ToString()), ("nc", PISNode.NationalCode), ("b", byPerson.ToString()), ("c", notFound.ToString()));

            manager.GetActivePrescription();

            Assert.Equal("H1:1,H2:1", TestDatabase.Execute("SELECT GROUP_CONCAT(HID, ':', InsuranceCode ORDER BY HID) FROM PISGetActivePrescriptionIdDetail WHERE ActivePrescriptionId = @a", ("a", byCode.ToString())));
            // Only the two rows of the national-code lookup are stored. The failed unknown-issuer
            // lookup stores none.
            Assert.Equal(2L, TestDatabase.Execute("SELECT COUNT(*) FROM PISGetActivePrescriptionIdDetail"));
            // Expected statuses: 1 for found, 3 for the unknown issuer, and 2 for no file.
            Assert.Equal("1,3,2", TestDatabase.Execute("SELECT CONCAT_WS(',', (SELECT Status FROM PISGetActivePrescriptionId WHERE Id = @a), (SELECT Status FROM PISGetActivePrescriptionId WHERE Id = @b), (SELECT Status FROM PISGetActivePrescriptionId WHERE Id = @c))",
                ("a", byCode.ToString()), ("b", byPerson.ToString()), ("c", notFound.ToString())));
        }

        [Fact]
        public void TerminologySyncAddsNewRowsUpdatesChangedOnesAndRefreshesTheInsurers()
        {
            var manager = PISNode.Manager();
            TestDatabase.Execute("DELETE FROM MedicationTerminology");
            // These rows replace the terms seeded when the manager was built. Code 2 starts as OLD
            // and L is a local type-0 row absent from the sync reply.
            TestDatabase.Execute("INSERT INTO MedicationTerminology (Code, Type, Term) VALUES ('1', 1, 'TAMIN'), ('2', 1, 'OLD'), ('L', 0, 'LOCAL')");
            PISNode.Write("active_" + PISNode.NationalCode, "[{\"ID\":\"H1\",\"Issuer\":\"IHIO\"}]");
            TestDatabase.Execute("INSERT INTO PISGetActivePrescriptionId (Id, Code, IsPersonIdentifier, Status) VALUES (@a, @nc, 0, 0)", ("a", Guid.NewGuid().ToString()), ("nc", PISNode.NationalCode));
            string term = "<MedicationTerminology><Code>{0}</Code><Term>{1}</Term><PersianMeaning>{1}</PersianMeaning><Type>{2}</Type></MedicationTerminology>";
            using (var servers = new StandInServers())
            {
                // The sync reply renames code 2 to IHIO, adds 11 and leaves 1 unchanged. L is
                // expected to survive because the reply does not mention it.
                servers.Write("GetMedicationTerminology", string.Format(term, "1", "TAMIN", 1) + string.Format(term, "2", "IHIO", 1) + string.Format(term, "11", "BOX", 2));
                manager.GetMedicationTerminology();
            }
            // The lookup runs after the sync. Issuer IHIO resolving to code 2 shows that the
            // manager's insurer list was refreshed from the synced table.
            manager.GetActivePrescription();

            Assert.Equal("1:1:TAMIN,11:2:BOX,2:1:IHIO,L:0:LOCAL", TestDatabase.Execute("SELECT GROUP_CONCAT(Code, ':', Type, ':', Term ORDER BY Code) FROM MedicationTerminology"));
            Assert.Equal("2", TestDatabase.Execute("SELECT InsuranceCode FROM PISGetActivePrescriptionIdDetail"));
        }
    }
}
