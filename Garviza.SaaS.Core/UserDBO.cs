/*
 * Stores a user as a flat row of the SQLite table UserDBO. Every field is a string, including the
 * dates, the type, the gender, the status and the structured OMS, DMS and children data that
 * UserLOM holds as real types.
 */
using System;

using SQLite;

namespace Garviza.SaaS.Core
{
	[Table( "UserDBO" )]
	public class UserDBO : DataBaseObject
	{
		public string	FirstName				{ get; set; }
		public string	LastName				{ get; set; }
		public string	MiddleName				{ get; set; }
		public string	Type					{ get; set; }
		public string	LastUpdateDate			{ get; set; }
		public string	Snils					{ get; set; }
		public string	BirthDate				{ get; set; }
		public string	Phone					{ get; set; }
		public string	Email					{ get; set; }
		public string	Sex						{ get; set; }
		/// <summary>
		/// A string, while UserLOM holds an OmsDTO; the DMS numbers and the children list are also
		/// flattened to strings.
		/// </summary>
		public string	Oms						{ get; set; }
		public string	Dms						{ get; set; }
		public string	Children				{ get; set; }
		/// <summary>
		/// A string, while UserLOM holds this as a UserStatus enum.
		/// </summary>
		public string   Status					{ get; set; }
		public string   Specialization			{ get; set; }
        public string   Position                { get; set; }
        public string   InstanceID              { get; set; }
	}
}
