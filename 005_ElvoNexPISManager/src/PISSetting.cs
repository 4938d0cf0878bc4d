/*
 * Holds the pharmacy settings and cached insurance terminology that PISManager's constructor fills
 * and GetMedicationTerminology reloads; being private and nested, it is reachable only from
 * PISManager.
 */
using ElvoNex.Pharmacy.Models;
using System;
using System.Collections.Generic;

namespace ElvoNex.PIS.Manager
{
    public partial class PISManager : BaseManager
    {      
        private static class PISSetting
        {
            public static string PharmacyName { get; set; }
            public static string SIAMId { get; set; }
            public static String NodeURL { get; set; }

            public static List<MedicationTerminology> Insurances { get; set; }
            public static List<MedicationTerminology> InsuranceBoxes { get; set; }      
        }
    }
}
