/*
 * Holds a hospital ID and a specialization as read-only strings that are set once in the
 * constructor.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class HospitalItemPart
    {
        public string HospitalID { get; }

        public string Specialization { get; }

        /// <summary>
        /// The parameters take the specialization first and the hospital ID second, which is the
        /// reverse of the property order.
        /// </summary>
        public HospitalItemPart(string specialization, string hospitalID)
        {
            HospitalID = hospitalID;
            Specialization = specialization;
        }
    }
}
