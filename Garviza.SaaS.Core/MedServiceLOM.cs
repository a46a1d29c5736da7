/*
 * Typed in-memory medical service derived from BaseLazyObject. It mirrors MedServiceDBO, but holds
 * enums for type, status and pay method, and full DTOs for the patient, doctor, clinic and
 * schedule.
 */
using System;

using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class MedServiceLOM : BaseLazyObject
	{
		public MedServiceType		Type					{ get; set; }
		public MedServiceStatus		Status					{ get; set; }
        public PayMethodType        PayMethod               { get; set; }
        /// <summary>
        /// Only a short DTO of the patient is kept, not a full patient record.
        /// </summary>
        public PatientShortDTO		Patient					{ get; set; }
        public string				CreatedBy				{ get; set; }
        /// <summary>
        /// Unlike the other lazy objects, these dates are nullable, so "not set" is null instead of
        /// DateTime's default value.
        /// </summary>
        public DateTime?			CreatedDate				{ get; set; }
        public DateTime?			LastUpdateDate			{ get; set; }
        public DoctorDTO			Doctor					{ get; set; }
        public ClinicDTO			Clinic					{ get; set; }
        public DateTime?			ScheduleDate			{ get; set; }
        public string 				Address					{ get; set; }
        public string				Reason		 			{ get; set; }
		public string				Subname					{ get; set; }
		public DoctorScheduleDTO	Schedule 				{ get; set; }
		public int				    PositionInQueue			{ get; set; }
        public string               InstanceID              { get; set; }
    }
}
