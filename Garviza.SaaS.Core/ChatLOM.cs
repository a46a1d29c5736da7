/*
 * Typed in-memory chat derived from BaseLazyObject. It matches ChatDBO field for field, with its
 * type, status, dates, participants, last message and form as real types instead of strings.
 */
using System;

using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class ChatLOM : BaseLazyObject
	{
		public ChatType				Type					{ get; set; }
		public string				Name					{ get; set; }
		public ChatStatus			Status					{ get; set; }
		public int					NotificationCount		{ get; set; }
		/// <summary>
		/// An array of participant strings, which ChatDBO flattens into one string.
		/// </summary>
		public string[]				Participants			{ get; set; }
		public string				CreateBy				{ get; set; }
		public DateTime				CreatedDate				{ get; set; }
		public DateTime				LastActivityDate		{ get; set; }
        public DateTime				LastUpdateDate			{ get; set; }
        /// <summary>
        /// Holds the full last-message object, not just an id, so it has to be replaced whenever
        /// that message changes.
        /// </summary>
        public ChatMessageDTO		LastMessage				{ get; set; }
		public string				Specialization			{ get; set; }
		public string				Mcod					{ get; set; }
		public string				TapId					{ get; set; }
        public string               InstanceID              { get; set; }
        public Form                 Form                    { get; set; }
	}
}
