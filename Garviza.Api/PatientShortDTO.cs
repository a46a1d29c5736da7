/*
 * Holds only the three name parts of a patient, as MedServiceDTO shows them.
 */
namespace Garviza.Api
{
    public class PatientShortDTO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
    }
}
