/*
 * Typed in-memory consultation derived from BaseLazyObject, holding a real date and a
 * ConsultationStatus where ConsultationDBO uses strings.
 */
using System;

using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class ConsultationLOM : BaseLazyObject
	{
		public string				ChatId					{ get; set; }
		public string				ConfUrl					{ get; set; }
        /// <summary>
        /// CanConnect checks only this mobile URL.
        /// </summary>
        public string               ConfUrlMobile           { get; set; }
        public DateTime				ConsultationDate		{ get; set; }
		public ConsultationStatus	Status					{ get; set; }
        public string               InstanceID              { get; set; }
    }
}
