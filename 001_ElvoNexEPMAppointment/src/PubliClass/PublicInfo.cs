/*
 * Holds process-wide state in public static fields with no initializers and no locking. Each field
 * is null until some code assigns it, so a form that reads one earlier gets null. The eight
 * MedicationTerminology lists share one element type, and each is named for its group.
 */
using System.Collections.Generic;
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Models.Pyramid;

namespace ElvoNex.EPM.Appointment.PubliClass
{
    /// <summary>
    /// What the main window loads at start and the forms read afterwards.
    /// </summary>
    public static class PublicInfo
    {
        public static Setting Settings;
        public static Domain.Setting DBSetting;
        public static CooprationInfo CooprationInfo;

        public static List<MedicationTerminology> Consumption;
        public static List<MedicationTerminology> ConsumptionInstruction;
        public static List<MedicationTerminology> Drop;
        public static List<MedicationTerminology> NumberOfPeriod;
        public static List<MedicationTerminology> Unit;
        public static List<MedicationTerminology> Route;
        public static List<MedicationTerminology> Puff;
        public static List<MedicationTerminology> Turn;
    }
}
