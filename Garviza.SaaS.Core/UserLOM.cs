/*
 * Typed in-memory user derived from BaseLazyObject. It mirrors UserDBO field for field, with enums
 * for type, gender and status, DateTimes for dates, and objects or arrays for OMS, DMS and
 * children.
 */
using Garviza.Api;
using System;

namespace Garviza.SaaS.Core
{
	public class UserLOM : BaseLazyObject
	{
		public string			FirstName									{ get; set; }
		public string			LastName									{ get; set; }
		public string			MiddleName									{ get; set; }
		public UserType			Type										{ get; set; }
		public DateTime			LastUpdateDate								{ get; set; }
		public string			Snils										{ get; set; }
		/// <summary>
		/// Not nullable, so an unknown birth date can only be DateTime's default value.
		/// </summary>
		public DateTime			BirthDate						            { get; set; }
		public string			Phone										{ get; set; }
		public string			Email										{ get; set; }
		public Gender			Sex											{ get; set; }
		public OmsDTO			Oms											{ get; set; }
		/// <summary>
		/// An array of DmsNumber values, which UserDBO keeps as one string.
		/// </summary>
		public DmsNumber[]		Dms											{ get; set; }
		/// <summary>
		/// Children are held as an array of strings.
		/// </summary>
		public string[]			Children									{ get; set; }
		public UserStatus		Status										{ get; set; }
		/// <summary>
		/// BuildName appends this in parentheses when its specialization flag is true.
		/// </summary>
		public string			Specialization								{ get; set; }
		public string           Position                                    { get; set; }
        public string           InstanceID                                  { get; set; }
	}
}
