/*
 * Small holder classes that each take their values in the constructor and expose them as
 * properties, with no other behaviour. Most keep a single string, DTO or enum value as given.
 * DistrictItemPart instead combines a clinic, a doctor and fields copied out of a district DTO
 * into one object.
 */
using System;
using SolmeTix.Extended.Core;
using Garviza.Api;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    #region Атомы
    public class CityNameItemPart
    {
        /// <summary>
        /// Unlike the get-only properties in the other parts, CityName has a public setter and can
        /// be changed after construction.
        /// </summary>
        public string CityName { get; set; }

        public CityNameItemPart(string cityName)
        {
            CityName = cityName;
        }
    }
    public class ClinicItemPart
    {
        public ClinicDTO ClinicDTO { get; }

        public ClinicItemPart(ClinicDTO dto)
        {
            ClinicDTO = dto;
        }
    }
    public class ConsultationGarvizaItemPart
    {
        public ConsultationGarvizaDTO ConsultationGarvizaDTO { get; }

        public ConsultationGarvizaItemPart(ConsultationGarvizaDTO dto)
        {
            ConsultationGarvizaDTO = dto;
        }
    }
    public class CostItemPart
    {
        public string ServiceId { get; }

        public CostItemPart(string id)
        {
            ServiceId = id;
        }
    }
    public class DateRangeTypeItemPart
    {
        public DateRangeType DateRangeType { get; }

        public DateRangeTypeItemPart(DateRangeType type)
        {
            this.DateRangeType = type;
        }
    }
    public class DistrictItemPart
    {
        public ClinicDTO Clinic { get; set; }
        public DoctorDTO Doctor { get; set; }

        public string Number { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Only Number and Type are copied from district, not the DTO itself, so a null district
        /// throws here. A null clinic or doctor is stored unchanged.
        /// </summary>
        public DistrictItemPart(ClinicDTO clinic, DistrictDTO district, DoctorDTO doctor)
        {
            Clinic = clinic;
            Doctor = doctor;
            Number = district.Number;
            Type = district.Type;
        }
    }
    #endregion
}
