/*
 * Describes a patient in full, including names, birth date, sex, Snils, phone and OMS policy, as a
 * doctor-at-home request sends it.
 */
using System;

namespace Garviza.Api
{
    public class PatientDTO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public DateTime BirthdayDate { get; set; }
        public Gender SexEnum { get; set; }
        public string Snils { get; set; }
        public string Phone { get; set; }
        public OmsDTO Oms { get; set; }
    }
}
