/*
 * Holds one consultation's data as a plain property bag for JSON exchange, with no logic of its
 * own.
 */
using SolmeTix;
using Newtonsoft.Json;
using System;

namespace Garviza.Api
{
    public class ConsultationDTO
    {
        /// <summary>
        /// Newtonsoft reads and writes Id under the JSON key "_id"; the other properties keep their
        /// own names.
        /// </summary>
        [JsonProperty("_id")]
        public string Id { get; set; }
        public string ChatId { get; set; }
        public string ConfUrl { get; set; }
        public string ConfUrlMobile { get; set; }
        public DateTime ConsultationDate { get; set; }
        public ConsultationStatus Status { get; set; }
        public string InstanceId { get; set; }
    }
}
