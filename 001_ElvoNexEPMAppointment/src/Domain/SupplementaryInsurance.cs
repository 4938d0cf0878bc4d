/*
 * Holds one supplementary insurance's Id and Name, stored inside Setting's JSON.
 */
namespace ElvoNex.EPM.Appointment.Domain
{
    public class SupplementaryInsurance
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
