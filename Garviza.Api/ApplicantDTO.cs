/*
 * A person applying for a service: name parts, phone, SNILS and email, all kept as text.
 */
namespace Garviza.Api
{
    public class ApplicantDTO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Phone { get; set; }
        public string Snils { get; set; }
        public string Email { get; set; }
    }
}
