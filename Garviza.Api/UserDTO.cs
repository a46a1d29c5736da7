/*
 * Holds a portal user as PostUser, MakeDirectAuth and GetUsers return it, with identity, contact,
 * insurance and address data, plus doctor-side Position and Specialization.
 */
using System;

namespace Garviza.Api
{
    /// <summary>
    /// Children holds the ids of the user's children; they are fetched as users of their own.
    /// </summary>
    public class UserDTO
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public UserType Type { get; set; }
        public UserStatus Status { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string Snils { get; set; }
        public DateTime BirthDate { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Reads Gender.Unknown, the enum's zero value, when never set.
        /// </summary>
        public Gender Sex { get; set; }
        public OmsDTO Oms { get; set; }
        /// <summary>
        /// An array here, while UserUpdateDTO changes a single DmsNumber at a time.
        /// </summary>
        public DmsNumber[] Dms { get; set; }
        public AddressDTO Address { get; set; }
        public string[] Children { get; set; }
        public string Position { get; set; }
        public string Specialization { get; set; }
        public string InstanceId { get; set; }
    }
}
