/*
 * Exchanges prescription messages with a remote service through one SDK.Service client. It
 * downloads prescriptions by HID into received records, builds, validates and sends
 * dispensed-prescription messages, fetches active prescription IDs, and syncs medication
 * terminology. A single lazily created instance loads pharmacy settings and the insurance and
 * insurance-box terminology into the shared PISSetting statics, and points the SDK at the
 * configured node URL. The batch methods GetAllPrescriptionByHID, SendPrescription and
 * GetActivePrescription read pending rows, run the per-item work for each row and write each row's
 * status back. GetMedicationTerminology reloads the cached terminology lists that later calls
 * read.
 */
using ElvoNex.Pharmacy.Models;
using SDK.DataModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ElvoNex.PIS.Manager
{
    public partial class PISManager : BaseManager
    {
        #region Pattern.Singleton
        /// <summary>
        /// Backing field for Current; it stays null until Current is first read.
        /// </summary>
        private static PISManager _current;
        /// <summary>
        /// Shared instance. The first read runs the private constructor, which loads settings and
        /// terminology and configures the SDK. Every later read returns that same object, so the
        /// configuration is done once per process.
        /// </summary>
        public static PISManager Current
        {
            get
            {
                if (_current == null)
                    _current = new PISManager();
                return _current;
            }
        }
        #endregion

        /// <summary>
        /// SDK client that every remote call in this class goes through; its node URL is set once,
        /// at the end of the constructor.
        /// </summary>
        public SDK.Service _sdk;
        /// <summary>
        /// Private, so Current is the only way to get an instance.
        /// </summary>
        private PISManager()
        {
            _sdk = new SDK.Service();
            // These cached lists feed later calls: GetActivePrescription maps issuers to codes
            // through Insurances, and SendDispensedPrescription names the insurance box through
            // InsuranceBoxes. GetMedicationTerminology reloads both.
            PISSetting.Insurances = MedicationTerminology.GetAll(MedicationTerminology.TerminologyType.Insurance);
            PISSetting.InsuranceBoxes = MedicationTerminology.GetAll(MedicationTerminology.TerminologyType.InsuranceBox);

            // An empty list only writes a warning, with event ID 1500 or 1501, and construction
            // goes on; GetActivePrescription later marks requests ERROR while Insurances is still
            // empty.
            if (!PISSetting.Insurances.Any())
                EventLog.WriteEntry(ServiceName, "Insurance Medication Terminology Not Found !!!", EventLogEntryType.Warning, 1500);
            if (!PISSetting.InsuranceBoxes.Any())
                EventLog.WriteEntry(ServiceName, "Insurance Boxes Medication Terminology Not Found!!!", EventLogEntryType.Warning, 1501);

            // All PIS settings are fetched in one call by passing the shared prefix; the three
            // values below are then picked out of this list by exact parameter name.
            List<GeneralSetting> setting = GeneralSetting.GetByParameter("PIS_Setting_");

            // Each setting takes the value of the first row with the exact parameter name, or an
            // empty string when no such row exists, so a missing setting never leaves a null here.
            PISSetting.PharmacyName = setting.Where(x => x.Parameter == "PIS_Setting_PharmacyName").Any() ? setting.Where(x => x.Parameter == "PIS_Setting_PharmacyName").First().Value.ToString() : string.Empty;
            PISSetting.SIAMId = setting.Where(x => x.Parameter == "PIS_Setting_SIAMId").Any() ? setting.Where(x => x.Parameter == "PIS_Setting_SIAMId").First().Value.ToString() : string.Empty;
            PISSetting.NodeURL = setting.Where(x => x.Parameter == "PIS_Setting_NodeURL").Any() ? setting.Where(x => x.Parameter == "PIS_Setting_NodeURL").First().Value.ToString() : string.Empty;

            // Every SDK request goes to this node URL; it is an empty string when the setting is
            // missing.
            _sdk.URL_SepasNode = PISSetting.NodeURL;
        }

        /// <summary>
        /// Fetches one prescription by HID and records the outcome on the PISReceivedPrescription
        /// row with the given id. Failures are written with UpdateStatus as ERROR or
        /// VALIDATION_EXCEPTION with a message; success writes the whole record with Save and
        /// status RECEIVED. Every exception is caught and stored on the row, so the method never
        /// throws to its caller, which lets GetAllPrescriptionByHID go on to the next row.
        /// </summary>
        public void GetPrescriptionMessageByHID(string hid, Guid id)
        {
            try
            {
                // The HID must hold a two-character insurer prefix and at least one more character
                // of ID, so anything shorter than 3 characters is rejected before any remote call.
                if (string.IsNullOrEmpty(hid) || hid.Length < 3)
                {
                    new PISReceivedPrescription()
                    {
                        Id = id,
                        Status = PISReceivedPrescription.ReceivedPrescriptionStatus.ERROR,
                        ErrorMessage = "Invalid HID code."
                    }.UpdateStatus();
                }
                else 
                {
                    DO_IDENTIFIER idf = null;

                    // The first two characters select the insurer and the rest is sent as the ID.
                    // Example: "01123456" gives insuranceId 1 and hid "123456", so the TAMIN
                    // identifier is used; "02…" gives IHIO; any other numeric prefix gives BITSA.
                    // A non-numeric prefix makes Convert.ToInt16 throw, and the outer catch stores
                    // VALIDATION_EXCEPTION.
                    short insuranceId = Convert.ToInt16(hid.Substring(0, 2));
                    hid = hid.Substring(2, hid.Length - 2);
                    switch (insuranceId)
                    {
                        case 1:
                            idf = new DO_IDENTIFIER() { Assigner = "TAMIN", ID = hid, Issuer = "TAMIN", Type = "HID" };
                            break;
                        case 2:
                            idf = new DO_IDENTIFIER() { Assigner = "IHIO", ID = hid, Issuer = "IHIO", Type = "HID" };
                            break;
                        default:
                            idf = new DO_IDENTIFIER() { Assigner = "BITSA", ID = hid, Issuer = "BITSA", Type = "HID" };
                            break;
                    }

                    // A null reply means no prescription exists for the HID and is stored with
                    // status ERROR rather than VALIDATION_EXCEPTION.
                    MedicationPrescriptionsMessageVO recevePresc = _sdk.GetPrescriptionMessageByHID(idf);

                    if (recevePresc == null)
                    {
                        new PISReceivedPrescription()
                        {
                            Id = id,
                            Status = PISReceivedPrescription.ReceivedPrescriptionStatus.ERROR,
                            ErrorMessage = "هیچ نسخه ای با شناسه وارد شده یافت نشد"
                        }.UpdateStatus();
                    }
                    else
                    {
                        // The checks run in this order and stop at the first missing part, so only
                        // one message is stored. The order matters: each later check dereferences
                        // an object that an earlier check has already proved non-null, for example
                        // Insurance before Insurance.Insurer.
                        if (recevePresc.Composition == null)
                            new PISReceivedPrescription()
                            {
                                Id = id,
                                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                ErrorMessage = " (Composition Object) نسخه دریافتی فاقد اطلاعات نسخه پیچیده شده است"
                            }.UpdateStatus();
                        else if (recevePresc.Composition.Admission == null)
                            new PISReceivedPrescription()
                            {
                                Id = id,
                                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                ErrorMessage = " (Admission Object) نسخه دریافتی فاقد اطلاعات پذیرش بیمار است"
                            }.UpdateStatus();
                        else if (recevePresc.Composition.Insurance == null)
                            new PISReceivedPrescription()
                            {
                                Id = id,
                                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                ErrorMessage = " (Insurance Object) نسخه دریافتی فاقد اطلاعات بیمه ای است"
                            }.UpdateStatus();
                        else if (recevePresc.Composition.Insurance.Insurer == null)
                            new PISReceivedPrescription()
                            {
                                Id = id,
                                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                ErrorMessage = " (Insurance Object) نسخه دریافتی فاقد اطلاعات بیمه ای - سازمان بیمه گر است"
                            }.UpdateStatus();
                        else if (recevePresc.Composition.MedicationPrescriptions == null)
                            new PISReceivedPrescription()
                            {
                                Id = id,
                                Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                ErrorMessage = " (MedicationPrescriptions Object) نسخه دریافتی فاقد اقلام دارویی است"
                            }.UpdateStatus();
                        else
                        {
                            // Optional coded fields such as admission type, insurance box, job,
                            // marital status, nationality and education become null when absent.
                            // The prescriber, its identifier, the person and the gender are read
                            // without checks, so a missing one throws and ends in the catch. A
                            // missing expiry date becomes DateTime.Now, null Repeats becomes 0,
                            // dates without a time convert at midnight, and FatherName joins the
                            // father's first and last names with a space.
                            PISReceivedPrescription newReceiveTask = new PISReceivedPrescription()
                            {
                                Id = id,
                                AdmissionDate = ConvertToGregorian(recevePresc.Composition.Admission.AdmissionDate, recevePresc.Composition.Admission.AdmissionTime),
                                AdmissionTypeCode = recevePresc.Composition.Admission.AdmissionType == null ? null : recevePresc.Composition.Admission.AdmissionType.Coded_string,

                                InsurerCode = recevePresc.Composition.Insurance.Insurer.Coded_string,
                                InsurerName = recevePresc.Composition.Insurance.Insurer.Value,

                                InsuranceBoxCode = recevePresc.Composition.Insurance.InsuranceBox == null ? null : recevePresc.Composition.Insurance.InsuranceBox.Coded_string,
                                InsuranceBoxName = recevePresc.Composition.Insurance.InsuranceBox == null ? null : recevePresc.Composition.Insurance.InsuranceBox.Value,

                                InsuredNumber = recevePresc.Composition.Insurance.InsuredNumber,
                                InsuranceExpirationDate = ConvertToGregorian(recevePresc.Composition.Insurance.InsuranceExpirationDate,null), // Because has not Time class

                                MedicalRecordNumber = recevePresc.Composition.Admission.MedicalRecordNumber,
                                Repeats = recevePresc.Composition.MedicationPrescriptions.Repeats ?? 0,
                                
                                MedicalID = recevePresc.Composition.MedicationPrescriptions.Prescriber.Identifier.ID,
                                MedicalFirstName = recevePresc.Composition.MedicationPrescriptions.Prescriber.FirstName,
                                MedicalLastName = recevePresc.Composition.MedicationPrescriptions.Prescriber.LastName,

                                PrescriptionExpiryDate = recevePresc.Composition.MedicationPrescriptions.ExpiryDate == null ? DateTime.Now : ConvertToGregorian(recevePresc.Composition.MedicationPrescriptions.ExpiryDate, null),
                                IssueDate = ConvertToGregorian(recevePresc.Composition.MedicationPrescriptions.IssueDate, recevePresc.Composition.MedicationPrescriptions.IssueTime),

                                FirstName = recevePresc.Person.FirstName,
                                LastName = recevePresc.Person.LastName,
                                FatherName = string.Format("{0} {1}", recevePresc.Person.Father_FirstName, recevePresc.Person.Father_LastName),
                                BirthDate = ConvertToGregorian(recevePresc.Person.BirthDate,null), // Because has not Time class
                                IDCardNumber = recevePresc.Person.IDCardNumber,
                                NationalCode = recevePresc.Person.NationalCode,
                                GenderCode = Convert.ToInt16(recevePresc.Person.Gender.Coded_string),
                                MobileNumber = recevePresc.Person.MobileNumber,
                                FullAddress = recevePresc.Person.FullAddress,
                                HomeTel = recevePresc.Person.HomeTel,
                                JobCode = recevePresc.Person.Job == null ? null : recevePresc.Person.Job.Coded_string,
                                MaritalStatusCode = recevePresc.Person.MaritalStatus == null ? null : recevePresc.Person.MaritalStatus.Coded_string,
                                NationalityCode = recevePresc.Person.Nationality == null ? null : recevePresc.Person.Nationality.Coded_string,
                                PostalCode = recevePresc.Person.PostalCode,
                                EducationLevelCode = recevePresc.Person.EducationLevel == null ? null : recevePresc.Person.EducationLevel.Coded_string
                            };

                            // Each order in the reply becomes one detail row, in the order
                            // received.
                            newReceiveTask.Details = new List<PISReceivedPrescriptionDetail>();
                            foreach (MedicationPrescriptionRowVO presc in recevePresc.Composition.MedicationPrescriptions.Orders)
                            {
                                List<PISReceivedPrescriptionDetailIngredients> newIngredients = null;
                                // Ingredients stay null for an order without them. Otherwise every
                                // ingredient is mapped, and its coding, amount, maximum amount and
                                // role are all dereferenced, so a missing one throws into the
                                // catch.
                                if (presc.Ingredient != null)
                                {
                                    newIngredients = presc.Ingredient.Select(d => new PISReceivedPrescriptionDetailIngredients()
                                    {
                                        eRxCode = d.Item.Coding.Coded_string,
                                        Term = d.Item.Coding.Value,
                                        Amount = d.Amount.Magnitude.Value,
                                        AmountUnit = d.Amount.Unit,
                                        AmountMax = d.AmountMax.Magnitude.Value,
                                        AmountMaxUnit = d.AmountMax.Unit,
                                        RoleCode = d.Role.Coded_string,
                                        RoleTerm = d.Role.Value
                                    }).ToList();
                                }

                                // The terminology id is lower-cased before comparing. "erx" fills
                                // eRxCode, "fdo-ir" fills FDOCode padded on the left with zeros to
                                // 5 characters (for example "123" becomes "00123"), and the other
                                // code is left empty. Without a ProductCode, Term and both codes
                                // are empty strings. TotalNumber.Magnitude.Value requires a value,
                                // so a missing one throws into the catch.
                                newReceiveTask.Details.Add(new PISReceivedPrescriptionDetail()
                                {
                                    Term = presc.ProductCode == null ? string.Empty : presc.ProductCode.Value,
                                    eRxCode = presc.ProductCode == null ? string.Empty : string.Compare(presc.ProductCode.Terminology_id.ToLower(), "erx") == 0 ? presc.ProductCode.Coded_string : string.Empty,
                                    FDOCode = presc.ProductCode == null ? string.Empty : string.Compare(presc.ProductCode.Terminology_id.ToLower(), "fdo-ir") == 0 ? presc.ProductCode.Coded_string.PadLeft(5, '0') : string.Empty,

                                    RouteCode = presc.Route == null ? null : presc.Route.Coded_string,

                                    FrequencyCode = presc.Frequency == null ? null : presc.Frequency.Coded_string,
                                    ShapeCode = presc.Shape == null ? null : presc.Shape.Coded_string,
                                    TotalNumber = presc.TotalNumber.Magnitude.Value,
                                    Description = presc.Description,
                                    PatientInstruction = presc.PatientInstruction,

                                    SiteCode = presc.Site == null ? null : presc.Site.Coding.Coded_string,
                                    SiteTerm = presc.Site == null ? null : presc.Site.Coding.Value,

                                    Ingredients = newIngredients
                                });
                            }

                            // An empty Orders list produces no details, so the prescription is
                            // marked VALIDATION_EXCEPTION instead of being saved.
                            if (!newReceiveTask.Details.Any())
                                new PISReceivedPrescription()
                                {
                                    Id = id,
                                    Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                                    ErrorMessage = " (Composition.MedicationPrescriptions.Orders Object) نسخه دریافتی فاقد اقلام دارویی است"
                                }.UpdateStatus();
                            else
                            {
                                // This is the only path that sets RECEIVED, and it uses Save
                                // rather than UpdateStatus so the full record with its details is
                                // stored.
                                newReceiveTask.Status = PISReceivedPrescription.ReceivedPrescriptionStatus.RECEIVED;
                                newReceiveTask.Save();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The stored message is the exception message, followed by the inner exception's
                // message and a space when there is one.
                new PISReceivedPrescription()
                {
                    Id = id,
                    Status = PISReceivedPrescription.ReceivedPrescriptionStatus.VALIDATION_EXCEPTION,
                    ErrorMessage = ex.InnerException != null ? string.Format("{0} {1}", ex.Message, ex.InnerException.Message) : string.Format("{0}", ex.Message)
                }.UpdateStatus();
            }
        }

        /// <summary>
        /// Builds the text "Y/M/D H:M:S" from the parts and passes it to ToMiladi; parts are not
        /// zero-padded. A null time counts as midnight: date 1402/5/9 with no time gives "1402/5/9
        /// 0:0:0". The date must not be null, because its parts are read directly.
        /// </summary>
        public static DateTime ConvertToGregorian(DO_DATE date, DO_TIME time)
        {
            time = time == null ? new DO_TIME() { Hour = 0, Minute = 0, Second =0 } : time;

            return ToMiladi(string.Format("{0}/{1}/{2} {3}:{4}:{5}", 
                date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second));
        }

        /// <summary>
        /// Processes every pending request one after another. Each call records its own status and
        /// catches its own exceptions, so one bad HID does not stop the rest.
        /// </summary>
        public void GetAllPrescriptionByHID()
        {
            List<PISReceivedPrescription> taskList = PISReceivedPrescription.GetAllNotReceived();
            if (taskList.Any())
            {
                taskList.ForEach(req =>
                {
                    this.GetPrescriptionMessageByHID(req.HID, req.Id);
                });
            }
        }

        /// <summary>
        /// Loads the stored prescription and checks the person and their insurance through remote
        /// lookups. It then builds the dispensed message, validates it with SepasValidator, and
        /// saves it only if validation reports no error. The returned result always carries the
        /// given id; an empty ErrorMessage means success, which SendPrescription turns into
        /// SUCCESSFUL or FAILURE. A failed person lookup, a failed insurance lookup or a lack of
        /// active coverage ends the method early with only an error message set.
        /// </summary>
        public SendDispensedPrescriptionResult SendDispensedPrescription(decimal prescriptionId, Guid id)
        {
            // The result is created before the try so that every return path, including early ones
            // and the outer catch, reports against the same id.
            SendDispensedPrescriptionResult result = new SendDispensedPrescriptionResult() { Id = id };
            DispensedPrescriptionsMessageVO dispensedMessage = new DispensedPrescriptionsMessageVO();
            dispensedMessage.Composition = new DispensedPrescriptionsCompositionVO();

            try
            {
                PISPyramidPrescription prescription = PISPyramidPrescription.GetPrescription(prescriptionId);

                HealthcareProviderVO prescriber = null;
                PersonVO iranPerson = null;
                try
                {
                    // Birth years of 1270 or less are rejected before any service call. The
                    // exception thrown here is caught just below, so it is reported like a service
                    // failure: a warning with event ID 1610 and an early return.
                    if (prescription.BirthYear > 1270)
                        iranPerson = _sdk.GetPersonByBirth(prescription.NationalCode, prescription.BirthYear);
                    else
                        throw new InvalidOperationException("خطا در استعلام اطلاعات فردی - تاریخ تولد نسخه ثبت شده اشتباه است");
                }
                catch (Exception ex)
                {
                    EventLog.WriteEntry(ServiceName, "SEPAS GetPersonByBirth Service is not Active !" + ex.Message, EventLogEntryType.Warning, 1610);
                    result.ErrorMessage = string.Format("GetPersonByBirth {0} : خطا در استعلام اطلاعات فردی", ex.Message);

                    return result;
                }
                InsuranceInquiryVO personInsurance = null;
                List<InsuranceInquiryVO> personInsuranceList = null;
                try
                {
                    // The insurance lookup uses the patient's national code together with the
                    // prescriber's medical-council ID. A failure writes a warning with event ID
                    // 1612 and returns early.
                    personInsuranceList = _sdk.CallupInsurance(prescription.NationalCode,
                                new DO_IDENTIFIER()
                                {
                                    Assigner = "Med_Council",
                                    ID = prescription.PrescriberCode,
                                    Issuer = "Med_Council",
                                    Type = "Med_ID"
                                }).ToList();
                }
                catch (Exception ex)
                {
                    EventLog.WriteEntry(ServiceName, "SEPAS CallupInsurance Service is not Active !" + ex.Message, EventLogEntryType.Warning, 1612);
                    result.ErrorMessage = string.Format("CallupInsurance {0}", ex.Message);

                    return result;
                }

                // No entries, an error on the first entry, or no entry of the prescription's insurer
                // all mean no active insurance coverage.
                if ((personInsuranceList.Count > 0 && !string.IsNullOrEmpty(personInsuranceList[0].ErrorMessage)) || personInsuranceList.Count == 0
                    || !personInsuranceList.Any(x => string.Compare(x.Insurer.Coded_string, prescription.InsuranceCode) == 0))
                {
                    result.ErrorMessage = "CallupInsurance : فاقد استحقاق درمان فعال ";
                    return result;
                }
                else
                {
                    // The entry of the prescription's insurer; the check above makes sure there is one.
                    personInsurance = personInsuranceList.Where(x => string.Compare(x.Insurer.Coded_string, prescription.InsuranceCode) == 0)
                                    .FirstOrDefault();

                    // Prescriber details come from the stored prescription. FullName is trimmed so
                    // that a missing last name leaves no trailing space.
                    prescriber = new HealthcareProviderVO()
                    {
                        FirstName = prescription.PrescriberName,
                        LastName = prescription.PrescriberLastName,
                        FullName = string.Format("{0} {1}", prescription.PrescriberName, prescription.PrescriberLastName).Trim(),

                        Identifier = new DO_IDENTIFIER()
                        {
                            Assigner = "Med_Council",
                            ID = prescription.PrescriberCode,
                            Issuer = "Med_Council",
                            Type = "Med_ID"
                        }
                    };

                    dispensedMessage.MsgID = new MessageIdentifierVO()
                    {
                        SystemID = new DO_IDENTIFIER()
                        {
                            Assigner = "MOHME_IT",
                            ID = "YOUR_SYSTEM_ID",
                            Issuer = "MOHME_IT",
                            Type = "System_ID"
                        },
                        HealthCareFacilityID = new DO_IDENTIFIER()
                        {
                            Assigner = "MOHME_IT",
                            ID = "YOUR_FACILITY_ID",
                            Issuer = "MOHME_IT",
                            Type = "Org_ID"
                        },
                        CompositionUID = prescription.CompositionUID,
                        PatientUID = prescription.PatientUID
                    };
                    // The person is built from three sources: the civil-registry lookup gives
                    // name, birth date, gender and father; the matching insurance entry gives
                    // postal code, address and marital status; the stored prescription gives
                    // mobile and home phone. Nationality is fixed to the ISO 3166-1 code "IR".
                    dispensedMessage.Person = new PersonInfoVO()
                    {
                        NationalCode = iranPerson.NationalCode,
                        FirstName = iranPerson.FirstName,
                        LastName = iranPerson.LastName,
                        FullName = string.Format("{0} {1}", iranPerson.FirstName, iranPerson.LastName).Trim(),
                        BirthDate = iranPerson.BirthDate,
                        Gender = iranPerson.Gender,
                        Father_FirstName = iranPerson.Father_FirstName,
                        PostalCode = personInsurance.PostalCode,
                        MobileNumber = prescription.Mobile,
                        HomeTel = prescription.Tel,
                        FullAddress = personInsurance.Address,
                        MaritalStatus = personInsurance.MaritalStatus,
                        Nationality = new DO_CODED_TEXT()
                        {
                            Value = "IRAN, ISLAMIC REPUBLIC OF",
                            Coded_string = "IR",
                            Terminology_id = "ISO_3166-1"
                        }
                    };
                    // The admission time is turned into Shamsi date and time strings and split on
                    // '/' and ':'. Each string must have three numeric parts, so "1402/05/09"
                    // gives 1402, 5 and 9. A short or non-numeric string throws into the outer
                    // catch. The same parts are reused below as the dispense date and time.
                    string[] firstDate = prescription.AdmissionDateTime.ToShamsi(DateMode.date).Split('/');
                    string[] firstTime = prescription.AdmissionDateTime.ToShamsi(DateMode.time).Split(':');
                    // The admission type is fixed to code "1". The institute is identified by the
                    // configured pharmacy name and SIAM id, and the prescriber built above is the
                    // attending doctor.
                    dispensedMessage.Composition.Admission = new AdmissionVO()
                    {
                        AdmissionDate = new DO_DATE()
                        {
                            Year = int.Parse(firstDate[0]),
                            Month = int.Parse(firstDate[1]),
                            Day = int.Parse(firstDate[2])
                        },
                        AdmissionTime = new DO_TIME()
                        {
                            Hour = int.Parse(firstTime[0]),
                            Minute = int.Parse(firstTime[1]),
                            Second = int.Parse(firstTime[2])
                        },
                        AdmissionType = new DO_CODED_TEXT()
                        {
                            Coded_string = "1",
                            Terminology_id = "thritaEHR.admissionType",
                            Value = "سرپایی"
                        },
                        Institute = new OrganizationVO()
                        {
                            Name = PISSetting.PharmacyName,
                            ID = new DO_IDENTIFIER()
                            {
                                Assigner = "MOHME_IT",
                                ID = PISSetting.SIAMId,
                                Issuer = "MOHME_IT",
                                Type = "Org_ID"
                            }
                        },
                        AttendingDoctor = prescriber,
                        MedicalRecordNumber = prescription.InsuredNumber
                    };

                    // The box name is looked up in the cached InsuranceBoxes; a code missing from
                    // that list leaves the name empty.
                    dispensedMessage.Composition.Insurance = new InsuranceVO()
                    {
                        Insurer = personInsurance.Insurer,
                        InsuranceBox = personInsurance.InsurerBox == null ?
                        new DO_CODED_TEXT() :
                        new DO_CODED_TEXT()
                        {
                            Value = PISSetting.InsuranceBoxes.Where(x => x.Code == personInsurance.InsurerBox.Coded_string).FirstOrDefault()?.PersianMeaning,
                            Coded_string = personInsurance.InsurerBox.Coded_string,
                            Terminology_id = personInsurance.InsurerBox.Terminology_id
                        },
                        InsuredNumber = personInsurance.InsuranceNumber.ID,

                        InsuranceExpirationDate = new DO_DATE()
                        {
                            Day = personInsurance.ExpirationDate.Day,
                            Month = personInsurance.ExpirationDate.Month,
                            Year = personInsurance.ExpirationDate.Year
                        },
                        SHEBAD = string.IsNullOrEmpty(prescription.HID) ? null : new DO_IDENTIFIER()
                        {
                            Assigner = prescription.InsuranceCode,
                            ID = prescription.HID,
                            Issuer = prescription.InsuranceCode,
                            Type = "HID"
                        }
                    };

                    // Costs are cast to double in Rial. The technician and the prescribing
                    // physician are included only when their ID fields are non-empty, and are null
                    // otherwise. The dispense date and time are the admission values parsed above,
                    // and the HID is sent as the ePrescriptionID.
                    dispensedMessage.Composition.DispensedPrescriptions = new DispensedPrescriptionsVO()
                    {
                        PharmacyTechnicalCost = new DO_QUANTITY()
                        {
                            Magnitude = (double)prescription.TechnicalCost,
                            Unit = "Rial"
                        },
                        PharmacyTechnicians = string.IsNullOrEmpty(prescription.PharmacyTechniciansNationalCode) ? null :
                            new ProviderInfoVO()
                            {
                                FirstName = prescription.PharmacyTechniciansFirstName,
                                LastName = prescription.PharmacyTechniciansLastName,
                                Identifier = new DO_IDENTIFIER()
                                {
                                    Assigner = "National_Org_Civil_Reg",
                                    ID = prescription.PharmacyTechniciansNationalCode,
                                    Issuer = "National_Org_Civil_Reg",
                                    Type = "National_Code"
                                }
                            },

                        PrescribingPhysicians = string.IsNullOrEmpty(prescription.PrescribingPhysiciansId) ? null :
                            new ProviderInfoVO()
                            {
                                FirstName = prescription.PrescribingPhysiciansFirstName,
                                LastName = prescription.PrescribingPhysiciansLastName,
                                Identifier = new DO_IDENTIFIER()
                                {
                                    Assigner = "Med_Council",
                                    ID = prescription.PrescribingPhysiciansId,
                                    Issuer = "Med_Council",
                                    Type = "Med_ID"
                                }
                            },

                        DateDispense = new DO_DATE()
                        {
                            Year = int.Parse(firstDate[0]),
                            Month = int.Parse(firstDate[1]),
                            Day = int.Parse(firstDate[2])
                        },
                        TimeDispense = new DO_TIME()
                        {
                            Hour = int.Parse(firstTime[0]),
                            Minute = int.Parse(firstTime[1]),
                            Second = int.Parse(firstTime[2])
                        },
                        TotalCost = new DO_QUANTITY()
                        {
                            Magnitude = (double)prescription.TotalCost,
                            Unit = "Rial"
                        },
                        SerialNumber = prescription.InsuredNumber,
                        ePrescriptionID = prescription.HID
                    };

                    // Rows with ParentId 0 are the dispensed items. A row whose ParentId equals an
                    // item's Id is sent as that item's ReplaceMedication, and only the first such
                    // row is used. Example: rows {Id 5, ParentId 0} and {Id 7, ParentId 5} give
                    // one item for 5, with 7 as its replacement. A row whose parent is itself a
                    // replacement is not sent at all.
                    List<MedicationDispensedVO> medicationList = new List<MedicationDispensedVO>();
                    foreach (PISPyramidPrescriptionDetail pd in prescription.PrescriptionDetails)
                    {
                        if (pd.ParentId == 0)
                        {
                            MedicationDispensedVO replaceMed = null;
                            PISPyramidPrescriptionDetail replacePD = prescription.PrescriptionDetails.Where(p => p.ParentId == pd.Id).FirstOrDefault();
                            if (replacePD != null)
                                replaceMed = FillMedicationDispensedVO(replacePD);

                            MedicationDispensedVO currentMed = FillMedicationDispensedVO(pd);
                            currentMed.ReplaceMedication = replaceMed;
                            medicationList.Add(currentMed);
                        }
                    }
                    dispensedMessage.Composition.DispensedPrescriptions.MedicationDispensed = medicationList.ToArray();

                    // Validation runs first, and the message is sent only when the validator
                    // returns an empty error message.
                    ValidationResultVO validationResult = _sdk.SepasValidator(dispensedMessage, null);

                    if (string.IsNullOrEmpty(validationResult.ErrorMessage))
                    {
                        // The server's identifiers and error message are copied into the result. A
                        // non-empty server error still counts as a failure in SendPrescription.
                        ResultVO sendResult = _sdk.SaveDispensedPrescription(dispensedMessage);
                        result.MessageUId = sendResult.MessageUID;
                        result.CompositionUID = sendResult.CompositionUID;
                        result.PatientUID = sendResult.patientUID;

                        result.ErrorMessage = sendResult.ErrorMessage;
                    }
                    else
                    {
                        // When validation fails nothing is sent; every detail the validator
                        // returned is copied so the caller can show the category, description and
                        // suggested solution.
                        result.ErrorCategoryCritical = validationResult.ErrorCategoryCritical;
                        result.ErrorCategoryType = validationResult.ErrorCategoryType;
                        result.ErrorDescription = validationResult.ErrorDescription;
                        result.ErrorMessage = validationResult.ErrorMessage;
                        result.ErrorSolution = validationResult.ErrorSolution;
                        result.MessageUId = validationResult.MessageID;
                        result.NormalizedErrorMessage = validationResult.NormalizedErrorMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled above, from loading the prescription through building
                // or sending the message, ends here with the exception message and any inner
                // message as the error.
                result.ErrorMessage = ex.InnerException != null ? string.Format("{0} {1}", ex.Message, ex.InnerException.Message) : string.Format("{0}", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Builds one dispensed item from a stored detail row. Drug info is looked up by IRC. If
        /// the lookup throws, a warning with event ID 1613 is written and the stored IRC and name
        /// are used instead, so a lookup failure never stops the send.
        /// </summary>
        public MedicationDispensedVO FillMedicationDispensedVO(PISPyramidPrescriptionDetail pd)
        {
            DrugInfoVO drugInfo = null;
            try
            {
                drugInfo = _sdk.GetDrugInfoByIRC(pd.IRC);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "SEPAS GetDrugInfoByIRC Service is not Active !" + ex.Message, EventLogEntryType.Warning, 1613);
            }

            // The unit is "Vial" when the name contains VIAL in any letter case, and "Each"
            // otherwise. Frequency and route are left out when their code is empty. TotalCost is
            // patient cost plus insurance cost: 30000 and 70000 give 100000 Rial. The batch number
            // takes the row number.
            return new MedicationDispensedVO()
            {
                ProductCode = new DO_CODED_TEXT()
                {
                    Coded_string = drugInfo != null ? drugInfo.IRC.Coded_string : pd.IRC,
                    Value = drugInfo != null ? drugInfo.DrugGenericName : pd.Name,
                    Terminology_id = "IRC"
                },
                TotalNumber = new DO_QUANTITY()
                {
                    Magnitude = (double)pd.TotalNumber,
                    Unit = pd.Name.ToUpper().Contains("VIAL") ? "Vial" : "Each"
                },
                Frequency = string.IsNullOrEmpty(pd.FrequencyCode) ? null : new DO_CODED_TEXT()
                {
                    Coded_string = pd.FrequencyCode,
                    Value = pd.FrequencyTerm,
                    Terminology_id = "SNOMEDCT"
                },
                Route = string.IsNullOrEmpty(pd.RouteCode) ? null : new DO_CODED_TEXT()
                {
                    Coded_string = pd.RouteCode,
                    Value = pd.RouteTerm,
                    Terminology_id = "SNOMEDCT"
                },
                PatientCost = new DO_QUANTITY()
                {
                    Magnitude = (double)pd.PatientCost,
                    Unit = "Rial"
                },
                InsuranceCost = new DO_QUANTITY()
                {
                    Magnitude = (double)pd.InsuranceCost,
                    Unit = "Rial"
                },
                TotalCost = new DO_QUANTITY()
                {
                    Magnitude = (double)(pd.PatientCost + pd.InsuranceCost),
                    Unit = "Rial"
                },
                Description = pd.Description,
                BatchNumber = pd.RowNumber
            };
        }

        /// <summary>
        /// For each unsent record: stamp the send date, send it, keep the result, stamp the
        /// response date, then set SUCCESSFUL when the result has no error message and FAILURE
        /// otherwise, and write the record back. SendDispensedPrescription catches its own
        /// exceptions, so each record gets a result.
        /// </summary>
        public void SendPrescription()
        {
            List<PISSenderPrescription> prescriptList = PISSenderPrescription.GetUnsent();
            if (prescriptList.Any())
            {
                prescriptList.ForEach(pres =>
                {
                    pres.SendDate = DateTime.Now;

                    SendDispensedPrescriptionResult result = this.SendDispensedPrescription(pres.PrescriptionId, pres.Id);
                    pres.SendResult = result;

                    pres.ResponseDate = DateTime.Now;
                    pres.Status = string.IsNullOrEmpty(result.ErrorMessage) ? PISSenderPrescription.SenderPrescriptionStatus.SUCCESSFUL : PISSenderPrescription.SenderPrescriptionStatus.FAILURE;

                    pres.Update();
                });
            }
        }

        /// <summary>
        /// Passes straight through to the static check on sender prescriptions.
        /// </summary>
        public void CheckPrescription()
        {
            PISSenderPrescription.CheckPrescription();
        }

        /// <summary>
        /// For each pending request, fetches the patient's active prescription IDs, by national
        /// code or, when IsPersonIdentifier is set, by a MOI_BAFIA person identifier. The request
        /// ends FULFILLED with detail rows inserted, NOT_FOUND with a message, or ERROR. Update
        /// runs after the try, so every request is written back even when an exception occurs.
        /// </summary>
        public void GetActivePrescription()
        {
            DO_IDENTIFIER[] wsResult;
            List<PISGetActivePrescriptionId> pIdList = PISGetActivePrescriptionId.GetUnsent();
            // A null list means there is nothing to do; an empty list also does nothing, because
            // ForEach has no items.
            if (pIdList == null)
                return;

            pIdList.ForEach(activePId =>
            {
                List<DO_IDENTIFIER> identifierList = new List<DO_IDENTIFIER>();
                List<PISGetActivePrescriptionIdDetail> insertList = new List<PISGetActivePrescriptionIdDetail>();

                try
                {
                    if (!activePId.IsPersonIdentifier)
                    {
                        wsResult = _sdk.GetActivePrescriptionIDByNationalCode(activePId.Code);
                        // A null or empty reply leaves identifierList empty, and the request
                        // becomes NOT_FOUND.
                        if (wsResult != null && wsResult.Length > 0)
                            identifierList = wsResult.ToList();
                    }
                    else
                    {
                        wsResult = _sdk.GetActivePrescriptionIDByPersonIdentifier(new DO_IDENTIFIER()
                        {
                            Assigner = "MOI_BAFIA",
                            ID = activePId.Code,
                            Issuer = "MOI_BAFIA",
                            Type = "BAFIA_ID"
                        });
                        if (wsResult != null && wsResult.Length > 0)
                            identifierList = wsResult.ToList();
                    }

                    activePId.Status = identifierList.Any() ? GetPrescriptionType.FULFILLED : GetPrescriptionType.NOT_FOUND;
                    if (activePId.Status == GetPrescriptionType.NOT_FOUND)
                        activePId.ErrorMessage = "هیچ نسخه ای برای کد ملی وارد شده یافت نشد";

                    if (identifierList.Any())
                    {
                        // Insurer codes cannot be mapped without the cached Insurances list. In
                        // that case the request becomes ERROR and no details are inserted, even
                        // though IDs were found.
                        if (!PISSetting.Insurances.Any())
                        {
                            activePId.Status = GetPrescriptionType.ERROR;
                            activePId.ErrorMessage = "به روز رسامی استاندارهای دستورات دارویی اجرا نشده است";
                        }
                        else
                        {
                            // Each returned ID becomes a detail row. Its insurance code is taken
                            // from the first cached insurance whose Term equals the identifier's
                            // Issuer. An issuer with no matching term throws, and the request
                            // becomes ERROR with nothing inserted, because the insert only runs
                            // after the whole list is built.
                            identifierList.ForEach(ins =>
                            {
                                insertList.Add(new PISGetActivePrescriptionIdDetail()
                                {
                                    ActivePrescriptionId = activePId.Id,
                                    HID = ins.ID,
                                    InsuranceCode = PISSetting.Insurances.Where(x => x.Term == ins.Issuer).FirstOrDefault().Code
                                });
                            });
                            // All detail rows for the request are inserted in one call.
                            PISGetActivePrescriptionIdDetail.Insert(insertList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    activePId.Status = GetPrescriptionType.ERROR;
                    activePId.ErrorMessage = ex.InnerException != null ? string.Format("{0} {1}", ex.Message, ex.InnerException.Message) : string.Format("{0}", ex.Message);
                }

                PISGetActivePrescriptionId.Update(activePId);
            });
        }

        /// <summary>
        /// Static passthroughs that report the SDK's version, type and full version without needing
        /// an instance.
        /// </summary>
        public static string GetSDKVersionInfo()
        {
            return SDK.Service.VersionInfo();
        }
        public static string GetSDKType()
        {
            return SDK.Service.GetSDKType();
        }
        public static string GetSDKFullVersion()
        {
            return SDK.Service.GetFullVersion();
        }

        /// <summary>
        /// Syncs medication terminology from the sync service. When exactly 135 IRC rows are
        /// stored, all IRC rows are deleted first. Server entries whose type name is not defined in
        /// the local enum make Enum.Parse throw. New code and type pairs are saved, and existing
        /// pairs whose Alias, PersianMeaning or Term differ are updated. Local entries missing on
        /// the server are kept.
        /// </summary>
        public void GetMedicationTerminology()
        {
            if (MedicationTerminology.getCountByType(MedicationTerminology.TerminologyType.IRC) == 135)
                MedicationTerminology.deleteByType(MedicationTerminology.TerminologyType.IRC);

            List<MedicationTerminology> serverList = ElvoNexSyncService
              .GetMedicationTerminology().Select(srv => new MedicationTerminology()
              {
                  Code = srv.Code,
                  Alias = srv.Alias,
                  Term = srv.Term,
                  PersianMeaning = srv.PersianMeaning,
                  TerminologyId = srv.TerminologyId,
                  Type = (MedicationTerminology.TerminologyType)Enum.Parse(typeof(MedicationTerminology.TerminologyType), srv.Type.ToString())
              }).ToList();

            // Read after the possible delete, so IRC rows that were just removed count as absent
            // and are saved again as new.
            var localList = MedicationTerminology.GetAll();

            MedicationTerminology.Save(serverList.Where(srv => !localList.Any(local => local.Code.Equals(srv.Code) && local.Type == srv.Type)).ToList());

            MedicationTerminology.Update(serverList
                .Where(srv => localList.Any(local => local.Code.Equals(srv.Code) && local.Type.Equals(srv.Type) &&
                (string.Compare(local.Alias, srv.Alias) != 0 || string.Compare(local.PersianMeaning, srv.PersianMeaning) != 0 || string.Compare(local.Term, srv.Term) != 0))).ToList());

            // Reloads the cached lists so later calls use the synced insurers and boxes without a
            // restart.
            PISSetting.Insurances = MedicationTerminology.GetAll(MedicationTerminology.TerminologyType.Insurance);
            PISSetting.InsuranceBoxes = MedicationTerminology.GetAll(MedicationTerminology.TerminologyType.InsuranceBox);
        }
    }
}
