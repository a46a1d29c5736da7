/*
 * Typed in-memory chat message derived from BaseLazyObject. It matches ChatMessageDBO, but holds
 * real DateTimes, string arrays of ids and a Form object.
 */
using Garviza.Api;
using System;

namespace Garviza.SaaS.Core
{
	public class ChatMessageLOM : BaseLazyObject
	{
		public string			 Message						{ get; set; }
		public string			 CreatedBy						{ get; set; }
		public DateTime			 CreatedDate					{ get; set; }
		public DateTime			 LastUpdatedDate				{ get; set; }
		public string[]			 Attachments					{ get; set; } // attachment ids
		public string[]			 Forwarded						{ get; set; } // forwarded message ids
		public string			 ConsultationId					{ get; set; }
        public string			 ConfUrl						{ get; set; }
        /// <summary>
        /// A typed Form, which ChatMessageDBO stores as a string.
        /// </summary>
        public Form              Form                           { get; set; }
	}
}
