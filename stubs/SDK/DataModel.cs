// Stand-in for the data model of the national health-exchange (SEPAS) SDK, which no registry
// serves: the message types with just the members the PIS manager uses.
namespace SDK.DataModel
{
    public class DO_IDENTIFIER
    {
        public string Assigner { get; set; }
        public string ID { get; set; }
        public string Issuer { get; set; }
        public string Type { get; set; }
    }

    public class DO_CODED_TEXT
    {
        public string Coded_string { get; set; }
        public string Value { get; set; }
        public string Terminology_id { get; set; }
    }

    public class DO_DATE
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }

    public class DO_TIME
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    public class DO_QUANTITY
    {
        public double? Magnitude { get; set; }
        public string Unit { get; set; }
    }

    public class CodedItemVO
    {
        public DO_CODED_TEXT Coding { get; set; }
    }

    public class PersonVO
    {
        public string NationalCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Father_FirstName { get; set; }
        public DO_DATE BirthDate { get; set; }
        public DO_CODED_TEXT Gender { get; set; }
    }

    public class PersonInfoVO : PersonVO
    {
        public string FullName { get; set; }
        public string Father_LastName { get; set; }
        public string IDCardNumber { get; set; }
        public string MobileNumber { get; set; }
        public string HomeTel { get; set; }
        public string FullAddress { get; set; }
        public string PostalCode { get; set; }
        public DO_CODED_TEXT Job { get; set; }
        public DO_CODED_TEXT MaritalStatus { get; set; }
        public DO_CODED_TEXT Nationality { get; set; }
        public DO_CODED_TEXT EducationLevel { get; set; }
    }

    public class ProviderInfoVO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DO_IDENTIFIER Identifier { get; set; }
    }

    public class HealthcareProviderVO : ProviderInfoVO
    {
        public string FullName { get; set; }
    }

    public class OrganizationVO
    {
        public string Name { get; set; }
        public DO_IDENTIFIER ID { get; set; }
    }

    public class AdmissionVO
    {
        public DO_DATE AdmissionDate { get; set; }
        public DO_TIME AdmissionTime { get; set; }
        public DO_CODED_TEXT AdmissionType { get; set; }
        public OrganizationVO Institute { get; set; }
        public HealthcareProviderVO AttendingDoctor { get; set; }
        public string MedicalRecordNumber { get; set; }
    }

    public class InsuranceVO
    {
        public DO_CODED_TEXT Insurer { get; set; }
        public DO_CODED_TEXT InsuranceBox { get; set; }
        public string InsuredNumber { get; set; }
        public DO_DATE InsuranceExpirationDate { get; set; }
        public DO_IDENTIFIER SHEBAD { get; set; }
    }

    public class IngredientVO
    {
        public CodedItemVO Item { get; set; }
        public DO_QUANTITY Amount { get; set; }
        public DO_QUANTITY AmountMax { get; set; }
        public DO_CODED_TEXT Role { get; set; }
    }

    public class MedicationPrescriptionRowVO
    {
        public DO_CODED_TEXT ProductCode { get; set; }
        public DO_CODED_TEXT Route { get; set; }
        public DO_CODED_TEXT Frequency { get; set; }
        public DO_CODED_TEXT Shape { get; set; }
        public DO_QUANTITY TotalNumber { get; set; }
        public string Description { get; set; }
        public string PatientInstruction { get; set; }
        public CodedItemVO Site { get; set; }
        public IngredientVO[] Ingredient { get; set; }
    }

    public class MedicationPrescriptionsVO
    {
        public int? Repeats { get; set; }
        public HealthcareProviderVO Prescriber { get; set; }
        public DO_DATE ExpiryDate { get; set; }
        public DO_DATE IssueDate { get; set; }
        public DO_TIME IssueTime { get; set; }
        public MedicationPrescriptionRowVO[] Orders { get; set; }
    }

    public class MedicationPrescriptionsCompositionVO
    {
        public AdmissionVO Admission { get; set; }
        public InsuranceVO Insurance { get; set; }
        public MedicationPrescriptionsVO MedicationPrescriptions { get; set; }
    }

    public class MedicationPrescriptionsMessageVO
    {
        public PersonInfoVO Person { get; set; }
        public MedicationPrescriptionsCompositionVO Composition { get; set; }
    }

    public class MessageIdentifierVO
    {
        public DO_IDENTIFIER SystemID { get; set; }
        public DO_IDENTIFIER HealthCareFacilityID { get; set; }
        public string CompositionUID { get; set; }
        public string PatientUID { get; set; }
    }

    public class MedicationDispensedVO
    {
        public DO_CODED_TEXT ProductCode { get; set; }
        public DO_QUANTITY TotalNumber { get; set; }
        public DO_CODED_TEXT Frequency { get; set; }
        public DO_CODED_TEXT Route { get; set; }
        public DO_QUANTITY PatientCost { get; set; }
        public DO_QUANTITY InsuranceCost { get; set; }
        public DO_QUANTITY TotalCost { get; set; }
        public string Description { get; set; }
        public string BatchNumber { get; set; }
        public MedicationDispensedVO ReplaceMedication { get; set; }
    }

    public class DispensedPrescriptionsVO
    {
        public DO_QUANTITY PharmacyTechnicalCost { get; set; }
        public ProviderInfoVO PharmacyTechnicians { get; set; }
        public ProviderInfoVO PrescribingPhysicians { get; set; }
        public DO_DATE DateDispense { get; set; }
        public DO_TIME TimeDispense { get; set; }
        public DO_QUANTITY TotalCost { get; set; }
        public string SerialNumber { get; set; }
        public string ePrescriptionID { get; set; }
        public MedicationDispensedVO[] MedicationDispensed { get; set; }
    }

    public class DispensedPrescriptionsCompositionVO
    {
        public AdmissionVO Admission { get; set; }
        public InsuranceVO Insurance { get; set; }
        public DispensedPrescriptionsVO DispensedPrescriptions { get; set; }
    }

    public class DispensedPrescriptionsMessageVO
    {
        public MessageIdentifierVO MsgID { get; set; }
        public PersonInfoVO Person { get; set; }
        public DispensedPrescriptionsCompositionVO Composition { get; set; }
    }

    public class InsuranceInquiryVO
    {
        public string ErrorMessage { get; set; }
        public DO_CODED_TEXT Insurer { get; set; }
        public DO_CODED_TEXT InsurerBox { get; set; }
        public DO_IDENTIFIER InsuranceNumber { get; set; }
        public DO_DATE ExpirationDate { get; set; }
        public DO_CODED_TEXT MaritalStatus { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }
    }

    public class DrugInfoVO
    {
        public DO_CODED_TEXT IRC { get; set; }
        public string DrugGenericName { get; set; }
    }

    public class ValidationResultVO
    {
        public string MessageID { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCategoryCritical { get; set; }
        public string ErrorCategoryType { get; set; }
        public string ErrorDescription { get; set; }
        public string ErrorSolution { get; set; }
        public string NormalizedErrorMessage { get; set; }
    }

    public class ResultVO
    {
        public string MessageUID { get; set; }
        public string CompositionUID { get; set; }
        public string patientUID { get; set; }
        public string ErrorMessage { get; set; }
    }
}
