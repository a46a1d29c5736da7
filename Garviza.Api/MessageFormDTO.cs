/*
 * Ties a form to an id and to its last update time.
 */
using System;

namespace Garviza.Api
{
    public class MessageFormDTO
    {
        public string Id { get; set; }
        public Form Form { get; set; }
        public DateTime LastUpdateDate { get; set; }
    }
}
