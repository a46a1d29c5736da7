/*
 * Collects the choices for one medical service booking in a single mutable object, filled step by
 * step: the user, specialization, doctor, clinic, policies, contact data, address, time and
 * payment. Every instance gets a new GUID string as its session id in the constructor. Schedule
 * and DoctorRequest start as non-null objects, and DoctorRequest also has non-null address,
 * applicant and patient objects, so callers can set their nested fields without null checks.
 */
using System;

using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class MedServiceSessionData
	{
        /// <summary>
        /// Set once by the constructor to a new GUID string, so two instances never share an id
        /// unless one is overwritten.
        /// </summary>
        public string                   SessionId				    { get; set; }
        public MedServiceType           Type                        { get; set; }
        public string                   UserId						{ get; set; }
        public string                   UserName					{ get; set; }
        public string                   SpecializationId			{ get; set; }
        public string                   SpecializationName		    { get; set; }
        public string                   DoctorId					{ get; set; }
        public string                   DoctorName				    { get; set; }
        public string                   ServiceId					{ get; set; }
        public string                   ServiceName				{ get; set; }
        public string                   ClinicId					{ get; set; }
        public string                   ClinicName				    { get; set; }
        public string                   OMSPolicyNumber			    { get; set; }
        public string                   DMSPolicyNumber			    { get; set; }
        public string                   PhoneNumber				    { get; set; }
        public string                   InsuranceId				    { get; set; }
        public AddressDTO               Address                     { get; set; } 
        /// <summary>
        /// A plain DateTime, so "not chosen" is only DateTime's default value.
        /// </summary>
        public DateTime                 ScheduledTime               { get; set; }
        public PayMethodType            ChosenMethod                { get; set; }
        /// <summary>
        /// The payment methods offered, from which ChosenMethod is expected to be picked; nothing
        /// here enforces that.
        /// </summary>
        public PayMethodType[]          AvailableMethods            { get; set; }
        public UserAgeType              UserType                    { get; set; }
        public GarvizaConsultationType  GarvizaConsultationType     { get; set; }
        /// <summary>
        /// Starts as an empty schedule object instead of null.
        /// </summary>
        public DoctorScheduleDTO        Schedule                    { get; set; } = new DoctorScheduleDTO();
        /// <summary>
        /// Starts with empty address, applicant and patient objects, so nested properties can be
        /// assigned at once.
        /// </summary>
        public PosibleAppointmentRequestDTO DoctorRequest           { get; set; } = new PosibleAppointmentRequestDTO
        {
            Address = new AddressDTO(),
            Applicant = new ApplicantDTO(),
            Patient = new PatientDTO()
        };
        public MedServiceSessionData()
        {
            SessionId = Guid.NewGuid().ToString();
        }
	}
}
