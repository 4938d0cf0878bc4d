using ElvoNex.Pharmacy.Models;
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace ElvoNex.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void SettingIsSavedUpdatedAndReadBackByPrefix()
        {
            TestDatabase.Connect("GeneralSetting");
            GeneralSetting.InsertOrUpdate("SRV_Run_HIX", "False");
            GeneralSetting.InsertOrUpdate("SRV_Run_HIX", "True");
            GeneralSetting.InsertOrUpdate("UPD_InsuranceOrg", "3");

            var settings = GeneralSetting.GetByParameter("SRV_");
            Assert.Equal("True", settings.Single().Value);

            new GeneralSetting { Parameter = "UPD_InsuranceOrg" }.Delete();
            Assert.Empty(GeneralSetting.GetByParameter("UPD_"));
        }

        [Fact]
        public void ReceivedPrescriptionIsSavedWithDetailsAndIngredients()
        {
            TestDatabase.Connect("PISReceivedPrescription", "PISReceivedPrescriptionDetail", "PISReceivedPrescriptionDetailIngredients");
            var id = Guid.NewGuid();
            TestDatabase.Execute("INSERT INTO PISReceivedPrescription (Id, HID, Status) VALUES (@id, 'ABC', 0)", ("id", id.ToString()));

            var request = PISReceivedPrescription.GetAllNotReceived().Single();
            Assert.Equal("ABC", request.HID);
            new PISReceivedPrescription
            {
                Id = id,
                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.RECEIVED,
                NationalCode = "0012345679",
                Details = new List<PISReceivedPrescriptionDetail>
                {
                    new PISReceivedPrescriptionDetail
                    {
                        eRxCode = "123",
                        Ingredients = new List<PISReceivedPrescriptionDetailIngredients> { new PISReceivedPrescriptionDetailIngredients { Term = "A" } }
                    },
                    new PISReceivedPrescriptionDetail { FDOCode = "00456" }
                }
            }.Save();

            Assert.Empty(PISReceivedPrescription.GetAllNotReceived());
            Assert.Equal("ABC", TestDatabase.Execute("SELECT HID FROM PISReceivedPrescription WHERE NationalCode = '0012345679'"));
            Assert.Equal(2L, TestDatabase.Execute("SELECT COUNT(*) FROM PISReceivedPrescriptionDetail WHERE PrescriptionId = @id", ("id", id.ToString())));
            Assert.Equal("A", TestDatabase.Execute("SELECT i.Term FROM PISReceivedPrescriptionDetailIngredients i JOIN PISReceivedPrescriptionDetail d ON d.Id = i.PrescriptionDetailId WHERE d.eRxCode = '123'"));

            new PISReceivedPrescription { Id = id, Status = PISReceivedPrescription.ReceivedPrescriptionStatus.ERROR, ErrorMessage = "x" }.UpdateStatus();
            Assert.Equal("0012345679", PISReceivedPrescription.GetAllNotReceived().Single().NationalCode);
        }

        [Fact]
        public void SenderRowsArePagedByStatusAndUpdatedWithTheirResult()
        {
            TestDatabase.Connect("PISSenderPrescription");
            for (var i = 0; i < 7; i++)
                TestDatabase.Execute("INSERT INTO PISSenderPrescription (Id, PrescriptionId, Status) VALUES (@id, @p, @s)",
                    ("id", Guid.NewGuid().ToString()), ("p", i), ("s", i == 6 ? 0 : 1));

            var unsent = PISSenderPrescription.GetUnset();
            Assert.Equal(5, unsent.Count);

            var row = unsent.First();
            row.Status = PISSenderPrescription.SenderPrescriptionStatus.SUCCESSFUL;
            row.SendResult = new SendDispensedPrescriptionResult { Id = row.Id, MessageUId = "M1" };
            row.Update();

            Assert.Equal(5, PISSenderPrescription.GetUnset().Count);
            Assert.Equal("M1", TestDatabase.Execute("SELECT MessageUId FROM PISSenderPrescription WHERE Status = 2"));
        }

        [Fact]
        public void CheckPrescriptionMarksRowsAndFetchesTwoResultSets()
        {
            TestDatabase.Connect("PISSenderPrescription", "PISPyramidPrescription", "PISPyramidPrescriptionDetail");
            TestDatabase.Execute("INSERT INTO PISPyramidPrescription (Id, AdmissionDateTime) VALUES (10, NOW())");
            TestDatabase.Execute("INSERT INTO PISPyramidPrescriptionDetail (Id, PrescriptionId, Name) VALUES (1, 10, 'A'), (2, 10, 'B')");
            TestDatabase.Execute("INSERT INTO PISSenderPrescription (Id, PrescriptionId, Status) VALUES (UUID(), 10, 0), (UUID(), 11, 0)");

            PISSenderPrescription.CheckPrescription();

            Assert.Equal(1, TestDatabase.Execute("SELECT Status FROM PISSenderPrescription WHERE PrescriptionId = 10"));
            Assert.Equal(3, TestDatabase.Execute("SELECT Status FROM PISSenderPrescription WHERE PrescriptionId = 11"));
            var result = Transactions.Current.Fetch<PISPyramidPrescription, PISPyramidPrescriptionDetail>("PISCheckPrescription",
                System.Data.CommandType.StoredProcedure, new SqlParameter("@PrescriptionId", 10m));
            Assert.Equal(10m, result.Result1.Single().Id);
            Assert.Equal(new[] { "A", "B" }, result.Result2.Select(x => x.Name).OrderBy(x => x));
        }

        [Fact]
        public void YearsAreListedFromTheManagerDatabase()
        {
            Assert.True(Pharmacy.Models.Manager.Year.CheckExistsManagerDB(TestDatabase.Server));
            Assert.Contains(Pharmacy.Models.Manager.Year.GetAll(), x => x.Code == TestDatabase.Year && x.Name == "1403");
        }

        [Fact]
        public void ShamsiDatesConvertBothWays()
        {
            var date = BaseManager.ToMiladi("1403/1/1 8:5:9");
            Assert.Equal(new DateTime(2024, 3, 20, 8, 5, 9), date);
            Assert.Equal("1403/01/01", date.ToShamsi(DateMode.date));
            Assert.Equal("08:05:09", date.ToShamsi(DateMode.time));
        }
    }
}
