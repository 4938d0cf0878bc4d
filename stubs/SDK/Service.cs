// Stand-in for the national health-exchange (SEPAS) SDK, which no registry serves. URL_SepasNode
// names a local folder (a file URL or a path) that holds the node's data as JSON files:
// prescription_<Issuer>_<HID>.json, person_<NationalCode>.json, insurance_<NationalCode>.json,
// drug_<IRC>.json, active_<NationalCode>.json and active_<Issuer>_<ID>.json. A dispensed
// prescription is written there as dispensed_<MessageUID>.json.
using SDK.DataModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace SDK
{
    public class Service
    {
        public string URL_SepasNode { get; set; }

        // The stand-in reports its own assembly's name and version, not those of the real SDK.
        private static readonly AssemblyName OwnAssembly = typeof(Service).Assembly.GetName();

        public static string VersionInfo()
        {
            return OwnAssembly.Name + " " + OwnAssembly.Version;
        }

        public static string GetSDKType()
        {
            return OwnAssembly.Name;
        }

        public static string GetFullVersion()
        {
            return OwnAssembly.Version.ToString();
        }

        public MedicationPrescriptionsMessageVO GetPrescriptionMessageByHID(DO_IDENTIFIER hid)
        {
            return Read<MedicationPrescriptionsMessageVO>("prescription_{0}_{1}", hid.Issuer, hid.ID);
        }

        public PersonVO GetPersonByBirth(string nationalCode, int birthYear)
        {
            PersonVO person = Read<PersonVO>("person_{0}", nationalCode);
            if (person == null || person.BirthDate == null || person.BirthDate.Year != birthYear)
                throw new InvalidOperationException("No person with this national code and birth year");
            return person;
        }

        public InsuranceInquiryVO[] CallupInsurance(string nationalCode, DO_IDENTIFIER prescriber)
        {
            return Read<InsuranceInquiryVO[]>("insurance_{0}", nationalCode) ?? new InsuranceInquiryVO[0];
        }

        public DrugInfoVO GetDrugInfoByIRC(string irc)
        {
            return Read<DrugInfoVO>("drug_{0}", irc);
        }

        public DO_IDENTIFIER[] GetActivePrescriptionIDByNationalCode(string nationalCode)
        {
            return Read<DO_IDENTIFIER[]>("active_{0}", nationalCode);
        }

        public DO_IDENTIFIER[] GetActivePrescriptionIDByPersonIdentifier(DO_IDENTIFIER person)
        {
            return Read<DO_IDENTIFIER[]>("active_{0}_{1}", person.Issuer, person.ID);
        }

        /// <summary>
        /// Names every required part the message lacks; an empty ErrorMessage means it is valid.
        /// </summary>
        public ValidationResultVO SepasValidator(DispensedPrescriptionsMessageVO message, string messageID)
        {
            var missing = new List<string>();
            if (message.MsgID == null || message.MsgID.SystemID == null || message.MsgID.HealthCareFacilityID == null)
                missing.Add("MsgID");
            if (message.Person == null || string.IsNullOrEmpty(message.Person.NationalCode))
                missing.Add("Person.NationalCode");
            if (message.Composition == null || message.Composition.Admission == null)
                missing.Add("Composition.Admission");
            if (message.Composition == null || message.Composition.Insurance == null || message.Composition.Insurance.Insurer == null)
                missing.Add("Composition.Insurance.Insurer");
            if (message.Composition == null || message.Composition.DispensedPrescriptions == null
                || message.Composition.DispensedPrescriptions.MedicationDispensed == null
                || message.Composition.DispensedPrescriptions.MedicationDispensed.Length == 0)
                missing.Add("Composition.DispensedPrescriptions.MedicationDispensed");
            else if (message.Composition.DispensedPrescriptions.MedicationDispensed.Any(m => m.ProductCode == null || m.TotalNumber == null))
                missing.Add("MedicationDispensed.ProductCode/TotalNumber");

            var result = new ValidationResultVO() { MessageID = messageID ?? Guid.NewGuid().ToString() };
            if (missing.Any())
            {
                result.ErrorMessage = "Required parts missing: " + string.Join(", ", missing);
                result.ErrorCategoryCritical = "Critical";
                result.ErrorCategoryType = "Validation";
                result.ErrorDescription = string.Join(", ", missing);
                result.ErrorSolution = "Fill in the missing parts and send again";
                result.NormalizedErrorMessage = "REQUIRED_PART_MISSING";
            }
            return result;
        }

        /// <summary>
        /// Stores the message in the node folder. The composition and patient ids are the
        /// message's own when it has them; else they are made from it.
        /// </summary>
        public ResultVO SaveDispensedPrescription(DispensedPrescriptionsMessageVO message)
        {
            var result = new ResultVO()
            {
                MessageUID = Guid.NewGuid().ToString(),
                CompositionUID = message.MsgID != null && !string.IsNullOrEmpty(message.MsgID.CompositionUID) ? message.MsgID.CompositionUID : Guid.NewGuid().ToString(),
                patientUID = message.MsgID != null && !string.IsNullOrEmpty(message.MsgID.PatientUID) ? message.MsgID.PatientUID
                    : new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(message.Person.NationalCode))).ToString()
            };
            using (var stream = File.Create(FilePath("dispensed_{0}", result.MessageUID)))
                new DataContractJsonSerializer(typeof(DispensedPrescriptionsMessageVO)).WriteObject(stream, message);
            return result;
        }

        private string FilePath(string name, params object[] args)
        {
            return Path.Combine(new Uri(URL_SepasNode).LocalPath, string.Format(name, args) + ".json");
        }

        private T Read<T>(string name, params object[] args) where T : class
        {
            string path = FilePath(name, args);
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
