using ElvoNex.PIS.Manager;
using ElvoNex.Pharmacy.Models;
using System;
using System.IO;

namespace ElvoNex.Tests
{
    /// <summary>
    /// A stand-in exchange node in a temporary folder, and the PIS manager pointed at it.
    /// </summary>
    public static class PISNode
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "elvonex-pis-node");
        public static string Url => new Uri(Folder).AbsoluteUri;

        public const string NationalCode = "0012345679";

        /// <summary>
        /// Empties the node and the PIS tables, stores the PIS_Setting_ rows and the insurer terms
        /// the manager reads when it is built, and returns the manager pointed at the node.
        /// </summary>
        public static PISManager Manager()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            TestDatabase.Connect("PISReceivedPrescription", "PISReceivedPrescriptionDetail", "PISReceivedPrescriptionDetailIngredients",
                "PISSenderPrescription", "PISPyramidPrescription", "PISPyramidPrescriptionDetail", "PISGetActivePrescriptionId", "PISGetActivePrescriptionIdDetail");
            GeneralSetting.InsertOrUpdate("PIS_Setting_NodeURL", Url);
            GeneralSetting.InsertOrUpdate("PIS_Setting_PharmacyName", "Test Pharmacy");
            TestDatabase.Execute("INSERT IGNORE INTO MedicationTerminology (Code, Type, Term, PersianMeaning) VALUES ('1', 1, 'TAMIN', 'تامین اجتماعی'), ('11', 2, 'TAMIN_BOX', 'صندوق')");
            PISManager.Current._sdk.URL_SepasNode = Url;
            return PISManager.Current;
        }

        public static void Write(string name, string json)
        {
            File.WriteAllText(Path.Combine(Folder, name + ".json"), json);
        }

        /// <summary>
        /// A prescription message of the patient with the given orders (a JSON array).
        /// </summary>
        public static string Prescription(string orders)
        {
            return "{\"Person\":{\"NationalCode\":\"" + NationalCode + "\",\"FirstName\":\"Ali\",\"LastName\":\"Ahmadi\",\"BirthDate\":{\"Year\":1370,\"Month\":5,\"Day\":1},\"Gender\":{\"Coded_string\":\"1\"}},"
                + "\"Composition\":{\"Admission\":{\"AdmissionDate\":{\"Year\":1403,\"Month\":1,\"Day\":15},\"AdmissionTime\":{\"Hour\":10,\"Minute\":30,\"Second\":0}},"
                + "\"Insurance\":{\"Insurer\":{\"Coded_string\":\"1\",\"Value\":\"TAMIN\"},\"InsuredNumber\":\"555\",\"InsuranceExpirationDate\":{\"Year\":1404,\"Month\":1,\"Day\":1}},"
                + "\"MedicationPrescriptions\":{\"Prescriber\":{\"Identifier\":{\"ID\":\"M1\"}},\"IssueDate\":{\"Year\":1403,\"Month\":1,\"Day\":14},\"Orders\":" + orders + "}}}";
        }

        public static void AddRequest(string hid)
        {
            TestDatabase.Execute("INSERT INTO PISReceivedPrescription (Id, HID, Status) VALUES (@id, @hid, 0)", ("id", Guid.NewGuid().ToString()), ("hid", hid));
        }

        /// <summary>
        /// A dispensed prescription of the patient with one drug row and, under it, its
        /// replacement, and its Unsent sender row.
        /// </summary>
        public static void AddDispensed(int id, int birthYear, bool withRows = true)
        {
            TestDatabase.Execute("INSERT INTO PISPyramidPrescription (Id, HID, NationalCode, BirthYear, InsuranceCode, InsuredNumber, PrescriberCode, AdmissionDateTime, TotalCost) " +
                "VALUES (@id, 'H1', @nc, @year, '1', '555', 'M1', '2024-04-03 10:30:00', 1000)", ("id", id), ("nc", NationalCode), ("year", birthYear));
            if (withRows)
                TestDatabase.Execute("INSERT INTO PISPyramidPrescriptionDetail (Id, PrescriptionId, ParentId, RowNumber, IRC, Name, TotalNumber, PatientCost, InsuranceCost) " +
                    "VALUES (@r, @id, 0, 'B1', '111', 'Tab A', 2, 100, 400), (@r + 1, @id, @r, 'B2', '222', 'Amp vial B', 1, 50, 50)", ("r", id * 10), ("id", id));
            TestDatabase.Execute("INSERT INTO PISSenderPrescription (Id, PrescriptionId, Status) VALUES (@g, @id, 1)", ("g", Guid.NewGuid().ToString()), ("id", id));
        }

        public static void WritePersonAndInsurance(string box = "11")
        {
            Write("person_" + NationalCode, "{\"NationalCode\":\"" + NationalCode + "\",\"FirstName\":\"Ali\",\"LastName\":\"Ahmadi\",\"BirthDate\":{\"Year\":1370,\"Month\":5,\"Day\":1}}");
            Write("insurance_" + NationalCode, "[{\"Insurer\":{\"Coded_string\":\"1\",\"Value\":\"TAMIN\"},\"InsurerBox\":{\"Coded_string\":\"" + box + "\"},\"InsuranceNumber\":{\"ID\":\"555\"},\"ExpirationDate\":{\"Year\":1404,\"Month\":1,\"Day\":1}}]");
        }
    }
}
