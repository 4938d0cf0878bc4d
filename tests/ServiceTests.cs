/*
 * End-to-end tests of the pharmacy service's request handlers, run against the MySQL test database
 * and the StandInServers fixture, which xUnit creates once for the whole class. Each test empties
 * the tables it uses, sets request flags in GeneralSetting, and runs one manager's check method or
 * starts the whole service. It then reads the settings and rows back; a handled request is
 * expected to reset its flags to "0". The answer files written through the fixture decide what the
 * web services return.
 */
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service;
using ElvoNex.Pharmacy.Service.Manager;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ElvoNex.Tests
{
    public class ServiceTests : IClassFixture<StandInServers>
    {
        /// <summary>
        /// The same code serves as the patient setting and as the suffix of the inquiry answer
        /// file's name.
        /// </summary>
        private const string NationalCode = "0012345678";
        private readonly StandInServers _servers;

        public ServiceTests(StandInServers servers)
        {
            _servers = servers;
            // This is reset before each test because WithSupportedPharmacy changes the same static
            // address.
            ElvoNexSyncService.Address = StandInServers.Url + "ElvoNexSync";
        }

        /// <summary>
        /// Returns whatever ExecuteScalar gives: null when the setting has no row, DBNull when its
        /// Value column is NULL.
        /// </summary>
        private static object Value(string parameter) =>
            TestDatabase.Execute("SELECT Value FROM GeneralSetting WHERE Parameter = @p", ("p", parameter));

        /// <summary>
        /// Takes alternating name/value pairs: Set("A", "1", "B", "0") writes A=1, then B=0.
        /// </summary>
        private static void Set(params string[] parametersAndValues)
        {
            for (var i = 0; i < parametersAndValues.Length; i += 2)
                GeneralSetting.InsertOrUpdate(parametersAndValues[i], parametersAndValues[i + 1]);
        }

        /// <summary>
        /// The answer is a run of XML elements with no single root, stored under
        /// "obligationInquiry." followed by the national code.
        /// </summary>
        private void WriteInsurance() => _servers.Write("obligationInquiry." + NationalCode,
            "<insuranceNumber><value>IRN-7788</value></insuranceNumber><insuranceBookletExpirationDate><year>1404</year><month>6</month><day>31</day></insuranceBookletExpirationDate>" +
            "<insuranceBookletPageNumber>12</insuranceBookletPageNumber><insuranceOrganizationCode>3</insuranceOrganizationCode><haveSupplementaryInsurance>true</haveSupplementaryInsurance>");

        [Fact]
        public void StartWritesTheVersionAndRunsOnlyTheWorkersSwitchedOnThenStopEndsThem()
        {
            TestDatabase.Connect("GeneralSetting");
            WriteInsurance();
            // HIX is switched on and Iran insurance off, with a request pending for each. The IRN
            // flag still reading "1" afterwards shows that the switched-off worker never ran.
            Set("SRV_Run_HIX", "True", "SRV_Run_IranInsurance", "False", "HIX_InquiryRequest", "1", "HIX_NationalCode", NationalCode, "IRN_RegisterCostRequest", "1");
            var service = new ElvonexPharmacyService();
            // Mono's own reader fails on entries whose message spans lines, so the entry files
            // written since the start are read as text.
            string log = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring("local:".Length), "Application")).FullName;
            // The folder comes from MONO_EVENTLOG_TYPE with its "local:" prefix cut off; for
            // example "local:/tmp/ev" gives /tmp/ev/Application. The files already there are
            // listed now so that only entries written later are searched.
            var logged = Directory.GetFiles(log, "*.log");
            // The registry points the service at the test database only while it runs.
            using (new ServiceRegistry())
            {
                service.Start();
                // Polls up to 40 times at 250 ms, about ten seconds, for the HIX worker to clear
                // its request. The asserts below fail if it never does.
                for (var i = 0; i < 40 && (string)Value("HIX_InquiryRequest") != "0"; i++)
                    Thread.Sleep(250);
                service.Stop();
            }

            Assert.Equal("4.6.0", Value("HIX_WSVersion"));
            Assert.Contains("IRN-7788", (string)Value("HIX_InsuranceInfo"));
            Assert.Equal("1", Value("IRN_RegisterCostRequest"));
            Assert.Contains(Directory.GetFiles(log, "*.log").Except(logged).Select(File.ReadAllLines), e =>
                e[0] == "InstanceID: 200" && e[2] == "Source: ElvoNexPharmacyService" && e[6] == "ElvonexHIXThread Stopped .\0");
        }

        [Fact]
        public void StartIsRefusedWhileElvoNexHIXIsInstalled()
        {
            TestDatabase.Connect("GeneralSetting");
            // These are the same flags a working start would act on, so the absence of a version
            // shows that Start returned before writing it.
            Set("SRV_Run_HIX", "True", "HIX_InquiryRequest", "1");
            using (new ServiceRegistry(withElvoNexHIX: true))
                new ElvonexPharmacyService().Start();

            // Null means there is no row, since GeneralSetting was emptied and nothing wrote the
            // version.
            Assert.Null(Value("HIX_WSVersion"));
        }

        [Fact]
        public void HIXInquiryStoresTheInsuranceAndClearsTheRequest()
        {
            TestDatabase.Connect("GeneralSetting");
            WriteInsurance();
            Set("HIX_InquiryRequest", "1", "HIX_WaitingStatus", "1", "HIX_NationalCode", NationalCode);

            // The HIX handler is called directly, without starting the service or its threads.
            HIXManager.Current.CheckHIXRequest();

            // The XML answer is stored as JSON with numbers and booleans unquoted, so the values
            // are converted to their types rather than copied as text.
            Assert.Equal("{\"insuranceNumber\":{\"value\":\"IRN-7788\"},\"insuranceBookletExpirationDate\":{\"year\":1404,\"month\":6,\"day\":31}," +
                "\"insuranceBookletPageNumber\":12,\"insuranceOrganizationCode\":3,\"haveSupplementaryInsurance\":true}", Value("HIX_InsuranceInfo"));
            Assert.Equal("0", Value("HIX_InquiryRequest"));
            Assert.Equal("0", Value("HIX_WaitingStatus"));
        }

        [Fact]
        public void IranInsuranceRegistersTheCostAndStoresTheAnswerAcceptedOrRefused()
        {
            TestDatabase.Connect("GeneralSetting");
            Set("IRN_RegisterCostRequest", "1", "IRN_WaitingStatus", "1", "IRN_UserName", "u", "IRN_Password", "p", "IRN_NationalCode", NationalCode,
                "IRN_PrescriptionDate", "1403/05/01", "IRN_TotalCost", "1000", "IRN_InsuranceCost", "700");

            IranInsuranceManager.Current.CheckRequest();
            // The full JSON answer of the registration is stored as the result.
            Assert.Equal("{\"resultCode\":0,\"resultMessage\":\"Registered\",\"trackingCode\":\"0012345678140305011000\"}", Value("IRN_RegisterCostResult"));
            Assert.Equal("0", Value("IRN_RegisterCostRequest"));
            Assert.Equal("0", Value("IRN_WaitingStatus"));
        }

        /// <summary>
        /// Points both Salamat web services at the local server. The password defaults to a
        /// non-empty value.
        /// </summary>
        private static void SetSalamat(string password = "pw") =>
            Set("HIO_NezamNo", "123", "HIO_UserId", "user1", "HIO_Password", password, "HIO_TerminalId", "55",
                "HIO_WS_AuthenticationService", StandInServers.Url + "AuthenticationService",
                "HIO_WS_PrescriptionManagementService", StandInServers.Url + "PrescriptionManagementService");

        /// <summary>
        /// Prescription 7 with a drug and 8 without, and the given SalamatInsurancePrescriptions rows.
        /// </summary>
        private static void QueueSalamat(string rows)
        {
            // Two prescriptions for the same patient are inserted, and only prescription 7 gets a
            // detail row below.
            TestDatabase.Execute("INSERT INTO PISPyramidPrescription (Id, NationalCode, PrescriberCode, AdmissionDateTime) VALUES (7, @nc, 'M1', '2024-04-03'), (8, @nc, 'M1', '2024-04-03')", ("nc", NationalCode));
            TestDatabase.Execute("INSERT INTO PISPyramidPrescriptionDetail (Id, PrescriptionId, IRC, Name, TotalNumber, PatientCost, InsuranceCost) VALUES (70, 7, '111', 'Tab A', 2, 100, 400)");
            // The rows argument is raw SQL tuples of (Id, PrescriptionId, SendStatus), for example
            // "(1, 7, 0)".
            TestDatabase.Execute("INSERT INTO SalamatInsurancePrescriptions (Id, PrescriptionId, SendStatus) VALUES " + rows);
        }

        [Fact]
        public void SalamatTokenRequestStoresTheTokenOrClearsItAndClearsTheFlags()
        {
            TestDatabase.Connect("GeneralSetting", "SalamatInsurancePrescriptions", "PISPyramidPrescription", "PISPyramidPrescriptionDetail");
            SetSalamat();
            Set("HIO_TokenRequest", "1", "HIO_WaitingStatus", "1");

            SalamatInsuranceManager.Current.CheckRequest();
            Assert.Equal("TOKEN-55-user1", Value("HIO_TokenId"));
            Assert.Equal("0", Value("HIO_TokenRequest"));
            Assert.Equal("0", Value("HIO_WaitingStatus"));

            // Second round: with an empty password the token request fails. The token is then
            // cleared, and the queued row 1 keeps SendStatus 0, meaning it was not sent.
            Set("HIO_Password", "", "HIO_TokenRequest", "1");
            QueueSalamat("(1, 7, 0)");
            SalamatInsuranceManager.Current.CheckRequest();
            Assert.Equal("", Value("HIO_TokenId"));
            Assert.Equal(0, TestDatabase.Execute("SELECT SendStatus FROM SalamatInsurancePrescriptions WHERE Id = 1"));
        }

        [Fact]
        public void SalamatGetsAFirstTokenAndSendsUnsentPrescriptionsWithIt()
        {
            TestDatabase.Connect("GeneralSetting", "SalamatInsurancePrescriptions", "PISPyramidPrescription", "PISPyramidPrescriptionDetail");
            SetSalamat();
            // For the first round, sending goes to port 1 on the local host while the token
            // service stays on the working address.
            Set("HIO_WS_PrescriptionManagementService", "http://127.0.0.1:1/PrescriptionManagementService");
            // Row 1 points to no prescription, row 2 to the one with a drug, row 3 to the one
            // without, and row 4 is already marked as sent.
            QueueSalamat("(1, 99, 0), (2, 7, 0), (3, 8, 0), (4, 7, 1)");

            SalamatInsuranceManager.Current.CheckRequest();
            // The working address is restored for the second round. Row 5 is added between the
            // rounds to show that rows queued later are also sent.
            SetSalamat();
            TestDatabase.Execute("INSERT INTO SalamatInsurancePrescriptions (Id, PrescriptionId, SendStatus) VALUES (5, 7, 0)");
            SalamatInsuranceManager.Current.CheckRequest();

            // CONCAT_WS joins the columns into one scalar and skips NULLs, so a missing column
            // shortens the string instead of leaving an empty field.
            Assert.Equal("1|100007|Received", TestDatabase.Execute("SELECT CONCAT_WS('|', SendStatus, ResultId, ErrorMessage) FROM SalamatInsurancePrescriptions WHERE Id = 2"));
            Assert.Equal("2|-2|Invalid prescription", TestDatabase.Execute("SELECT CONCAT_WS('|', SendStatus, ErrorCode, ErrorMessage) FROM SalamatInsurancePrescriptions WHERE Id = 3"));
            Assert.Equal("1|100007|Received", TestDatabase.Execute("SELECT CONCAT_WS('|', SendStatus, ResultId, ErrorMessage) FROM SalamatInsurancePrescriptions WHERE Id = 5"));
            // Row 4 was already marked as sent; a NULL send date shows that it was not sent again.
            Assert.Equal(DBNull.Value, TestDatabase.Execute("SELECT SendDate FROM SalamatInsurancePrescriptions WHERE Id = 4"));
        }

        [Fact]
        public void OrganizationListIsRefusedWithoutSupportAndSyncedBehindIt()
        {
            TestDatabase.Connect("GeneralSetting", "InsuranceOrganizations");
            TestDatabase.Execute("INSERT INTO InsuranceOrganizations VALUES (1, 'Old', '2024-01-01', '2024-01-01'), (2, 'Two', '2024-01-01', '2024-01-01')");
            _servers.Write("GetOrganizationsList",
                "<InsuranceOrganizations><Id>1</Id><Name>One</Name><LastUpdate>2024-01-01T00:00:00</LastUpdate></InsuranceOrganizations>" +
                "<InsuranceOrganizations><Id>2</Id><Name>Two new</Name><LastUpdate>2024-02-01T00:00:00</LastUpdate></InsuranceOrganizations>" +
                "<InsuranceOrganizations><Id>3</Id><Name>Three</Name><LastUpdate>2024-02-01T00:00:00</LastUpdate></InsuranceOrganizations>");
            // Request 1 asks for the organization list. Without the support server it is refused:
            // the table keeps its two rows, both flags are reset and UPD_InsuranceOrg is removed.
            Set("UPD_UpdateDrugRequest", "1", "UPD_WaitingStatus", "1", "UPD_InsuranceOrg", "3");

            UpdateDrugManager.Current.CheckRequest();
            Assert.Equal(2L, TestDatabase.Execute("SELECT COUNT(*) FROM InsuranceOrganizations"));
            Assert.Equal("0", Value("UPD_UpdateDrugRequest"));
            Assert.Equal("0", Value("UPD_WaitingStatus"));
            Assert.Null(Value("UPD_InsuranceOrg"));

            Set("UPD_UpdateDrugRequest", "1");
            // Behind the relay the support check passes and the list is synced. Row 1 keeps "Old"
            // because the answer's LastUpdate for it is unchanged, row 2 takes the name whose
            // LastUpdate is later, and row 3 is added.
            StandInServers.WithSupportedPharmacy(() => UpdateDrugManager.Current.CheckRequest());
            Assert.Equal("Old|Two new|Three", TestDatabase.Execute("SELECT GROUP_CONCAT(Name ORDER BY Id SEPARATOR '|') FROM InsuranceOrganizations"));
            Assert.Equal(1L, TestDatabase.Execute("SELECT COUNT(*) FROM InsuranceOrganizations WHERE LastUpdateApplied IS NOT NULL"));
        }

        [Fact]
        public void PricesOfAnOrganizationAreReloadedOnlyWhenItHasANewUpdate()
        {
            TestDatabase.Connect("GeneralSetting", "InsuranceOrganizations", "DrugPrices");
            // Organization 3 has an update but none applied yet, because its last column is NULL.
            TestDatabase.Execute("INSERT INTO InsuranceOrganizations VALUES (3, 'Three', '2024-02-01', NULL)");
            // Price 1 belongs to organization 3 and price 2 to organization 4, which must stay
            // untouched.
            TestDatabase.Execute("INSERT INTO DrugPrices (Id, InsuranceOrgCode, Price) VALUES (1, 3, 5), (2, 4, 5)");
            _servers.Write("GetDrugPrices.3", "<DrugPrices><Id>10</Id><NationalCode>N1</NationalCode><OrgCode>9</OrgCode><InsuranceOrgCode>3</InsuranceOrgCode><Price>1500</Price><PatientPercent>30</PatientPercent></DrugPrices>");
            Set("UPD_UpdateDrugRequest", "2", "UPD_InsuranceOrg", "3", "UPD_SelectedCode", "DrugCode");

            UpdateDrugManager.Current.CheckRequest();
            // Row 1 of organization 3 is replaced by answer row 10 and row 2 stays, giving "2,10".
            Assert.Equal("2,10", TestDatabase.Execute("SELECT GROUP_CONCAT(Id ORDER BY Id) FROM DrugPrices"));
            Assert.NotNull(TestDatabase.Execute("SELECT LastUpdateApplied FROM InsuranceOrganizations WHERE Id = 3"));
            Assert.Equal("0", Value("UPD_UpdateDrugRequest"));

            // Row 10 is deleted and the request is made again. Since this update is now marked
            // applied, nothing is reloaded and only row 2 remains.
            TestDatabase.Execute("DELETE FROM DrugPrices WHERE Id = 10");
            Set("UPD_UpdateDrugRequest", "2", "UPD_InsuranceOrg", "3");
            UpdateDrugManager.Current.CheckRequest();
            Assert.Equal("2", TestDatabase.Execute("SELECT GROUP_CONCAT(Id) FROM DrugPrices"));
        }

        [Fact]
        public void PriceDescriptionsAreReplacedByTheOrganizations()
        {
            TestDatabase.Connect("GeneralSetting", "DrugPriceDescriptions");
            TestDatabase.Execute("INSERT INTO DrugPriceDescriptions VALUES (1, 'old', 3)");
            _servers.Write("GetDrugPriceDescriptions.3", "<DrugPriceDescriptions><Id>5</Id><Description>new</Description><InsuranceOrgCode>3</InsuranceOrgCode></DrugPriceDescriptions>");
            // Request 3 replaces the price descriptions of organization 3.
            Set("UPD_UpdateDrugRequest", "3", "UPD_InsuranceOrg", "3");

            UpdateDrugManager.Current.CheckRequest();

            // Only the answer's row 5 remains, so the old row 1 was deleted rather than kept
            // beside it.
            Assert.Equal("5:new", TestDatabase.Execute("SELECT GROUP_CONCAT(Id, ':', Description) FROM DrugPriceDescriptions"));
            Assert.Equal("0", Value("UPD_UpdateDrugRequest"));
        }

        [Fact]
        public void NotifyReadsTheDrugCodingPagesUntilAnEmptyOneAndKeepsTheDataWhenNoneCome()
        {
            TestDatabase.Connect("DrugCoding");
            TestDatabase.Execute("INSERT INTO DrugCoding (Id, ERXCode) VALUES (99, 'old')");
            // An answer with no entries makes the first read empty, and the existing row must be
            // kept.
            _servers.Write("GetDrugCoding", "<DrugCodings/>");

            NotifyManager.Current.CheckRequest();
            Assert.Equal("old", TestDatabase.Execute("SELECT GROUP_CONCAT(ERXCode) FROM DrugCoding"));

            _servers.Write("GetDrugCoding.1", "<DrugCodings><DrugCoding><Id>1</Id><ERXCode>12</ERXCode></DrugCoding><DrugCoding><Id>2</Id><ERXCode>345</ERXCode></DrugCoding></DrugCodings>");
            _servers.Write("GetDrugCoding.2", "<DrugCodings><DrugCoding><Id>3</Id><ERXCode>123456</ERXCode></DrugCoding></DrugCodings>");
            NotifyManager.Current.CheckRequest();
            // Codes shorter than five digits are left-padded with zeros: 12 becomes 00012 and 345
            // becomes 00345, while 123456 stays as it is. Row 99 is gone, so a read that brings
            // entries replaces the table.
            Assert.Equal("00012,00345,123456", TestDatabase.Execute("SELECT GROUP_CONCAT(ERXCode ORDER BY Id) FROM DrugCoding"));
        }
    }
}
