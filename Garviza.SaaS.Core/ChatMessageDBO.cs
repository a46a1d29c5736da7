/*
 * Stores a chat message as a flat row of the SQLite table ChatMessageDBO. The id lists, the dates
 * and the form are all plain strings here.
 */
using SQLite;

namespace Garviza.SaaS.Core
{
	[Table( "ChatMessageDBO" )]
	public class ChatMessageDBO : DataBaseObject
	{
		public string Message						{ get; set; }
		public string CreatedBy						{ get; set; }
		public string CreatedDate					{ get; set; }
		public string LastUpdatedDate				{ get; set; }
		public string Attachments					{ get; set; } // attachment ids
		public string Forwarded						{ get; set; } // forwarded message ids
		public string ConsultationId				{ get; set; }
		public string ConfUrl						{ get; set; }
        /// <summary>
        /// A string here, while ChatMessageLOM holds this as a typed Form.
        /// </summary>
        public string Form                          { get; set; }
	}
}
