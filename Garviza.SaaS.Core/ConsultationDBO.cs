/*
 * Stores a consultation as a row of the SQLite table ConsultationDBO, with its date and status
 * kept as strings.
 */
using SQLite;

namespace Garviza.SaaS.Core
{
	[Preserve( AllMembers = true )]
	[Table( "ConsultationDBO" )]
	public class ConsultationDBO : DataBaseObject
	{
		/// <summary>
		/// SQLite-net builds an index for each [Indexed] column, which speeds up lookups by chat id
		/// or by either conference URL.
		/// </summary>
		[Indexed]
		public string	ChatId					{ get; set; }
		[Indexed]
		public string	ConfUrl					{ get; set; }
        [Indexed]
        public string ConfUrlMobile             { get; set; }
        public string	ConsultationDate		{ get; set; }
		public string	Status					{ get; set; }
        public string InstanceID                { get; set; }
	}
}
