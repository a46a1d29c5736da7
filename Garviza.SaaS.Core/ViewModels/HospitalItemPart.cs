/*
 * Item part that carries a hospital id and a specialization.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class HospitalItemPart
    {

        public HospitalItemPart(string specialization, string hospitalID)
        {
            HospitalID = hospitalID;
            Specialization = specialization;
        }

        public string HospitalID { get; }
        public string Specialization { get; }

    }
}
