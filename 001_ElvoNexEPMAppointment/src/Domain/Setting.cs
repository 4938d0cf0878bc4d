using Newtonsoft.Json;
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Models.Pyramid;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.EPM.Appointment.Domain
{
    public class Setting
    {
        public bool ActiveSupplementaryInsurance { get; set; }
        public List<SupplementaryInsurance> SupplementaryInsurances;

        public void Save()
        {
            string json = JsonConvert.SerializeObject(this);
            // The key must match the one Load reads; the public field is serialized too.
            GeneralSetting.InsertOrUpdate("EPA_Setting", json);
        }

        /// <summary>
        /// use static method instead of constructor because constructors can't return value of object.
        /// </summary>
        /// <returns>Setting object that returned by loading json string value</returns>
        public static Setting Load()
        {
            List<GeneralSetting> setting = GeneralSetting.GetByParameter("EPA_Setting");
            // With no saved entry, callers get null rather than a default Setting.
            if (setting == null || !setting.Any() || setting.Count == 0)
            {
                return null;
            }
            // Only the first entry under the key is deserialized.
            return JsonConvert.DeserializeObject<Setting>(setting.First().Value);
        }
    }
}
