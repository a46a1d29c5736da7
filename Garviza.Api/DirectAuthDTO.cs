using System;

namespace Garviza.Api
{
    /// <summary>
    /// Credentials for the sign-in that bypasses ESIA.
    /// </summary>
    public class DirectAuthDTO
    {
        public string Snils { get; set; }
        public string Fio { get; set; }
        public DateTime BirthDate { get; set; }
    }
}
