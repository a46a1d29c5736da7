/*
 * Stores a chat as a flat row of the SQLite table ChatDBO. Values that ChatLOM keeps as enums,
 * DateTimes, arrays, a Form or a ChatMessageDTO are all plain strings here, so they must be
 * converted whenever a row is moved to or from ChatLOM.
 */
using System;

using SQLite;

namespace Garviza.SaaS.Core
{
	[Table( "ChatDBO" )]
	public class ChatDBO : DataBaseObject
	{
		public string	Type					{ get; set; }
		public string	Name					{ get; set; }
		public string	Status					{ get; set; }
		public int		NotificationCount		{ get; set; }
		/// <summary>
		/// A single string standing for what ChatLOM holds as a string array of participants.
		/// </summary>
		public string	Participants			{ get; set; }
		public string	CreateBy				{ get; set; }
		public string	CreatedDate				{ get; set; }
		public string	LastActivityDate		{ get; set; }
        public string	LastUpdateDate			{ get; set; }
		/// <summary>
		/// The last message is kept as text here, while ChatLOM holds a whole ChatMessageDTO.
		/// </summary>
		public string	LastMessage				{ get; set; }
		public string	Specialization			{ get; set; }
		public string	Mcod					{ get; set; }
		public string	TapId					{ get; set; }
        public string   Form                    { get; set; }
        public string   InstanceID              { get; set; }
	}
}
