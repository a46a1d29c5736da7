/*
 * Item part for a clinic district, with its clinic, doctor, number and type.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class DistrictItemPart
    {

        /// <summary>
        /// District is dereferenced, so it must not be null; clinic and doctor are stored as given.
        /// </summary>
        public DistrictItemPart(ClinicDTO clinic, DistrictDTO district, DoctorDTO doctor)
        {
            Clinic = clinic;
            Doctor = doctor;
            Number = district.Number;
            Type = district.Type;
        }

        public ClinicDTO Clinic { get; set; }
        public DoctorDTO Doctor { get; set; }
        public string Number { get; set; }
        public string Type { get; set; }
    }
}
