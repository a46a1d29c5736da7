/*
 * Backs lazily loaded chats, consultations, chat messages and attachments with a local SQLite
 * store. RestoreObject and FindObject choose a per-type lookup by type name. That lookup reads the
 * matching database row synchronously and converts it with ToLOM. Update notifications convert
 * objects with ToDBO and write them asynchronously as insert-or-replace. Unknown type names give
 * null or an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using SQLite;

namespace Garviza.SaaS.Core
{
	[Service]
	public class GarvizaLazyObjectProvider : LazyObjectProvider
	{
		/// <summary>
		/// Both connections are read from the shared store on every access rather than kept here.
		/// Reads use the synchronous one and writes use the asynchronous one.
		/// </summary>
		SQLiteAsyncConnection AsyncConnection => CoreContext.SQLiteStore.AsyncConnection;

		SQLiteConnection Connection => CoreContext.SQLiteStore.Connection;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override T RestoreObject<T>(object id, string typeName)
		{
			// The id is cast to string, so a non-string id throws InvalidCastException. A type
			// name other than the four listed returns null.
			switch (typeName)
			{
				case "ChatLOM": return RestoreChat((String)id) as T;
				case "ConsultationLOM": return RestoreConsultation((String)id) as T;
				case "ChatMessageLOM": return RestoreChatMessage((String)id) as T;
				case "AttachmentLOM": return RestoreAttachment((String)id) as T;
				default: return null;
			}
		}

		ChatLOM RestoreChat(String id)
		{
			// Find looks the row up by primary key, and the row is then converted with ToLOM.
			return Connection.Find<ChatDBO>(id).ToLOM();
		}

		ConsultationLOM RestoreConsultation(String id)
		{
			return Connection.Find<ConsultationDBO>(id).ToLOM();
		}

		ChatMessageLOM RestoreChatMessage(String id)
		{
			return Connection.Find<ChatMessageDBO>(id).ToLOM();
		}

		AttachmentLOM RestoreAttachment(String id)
		{
			return Connection.Find<AttachmentDBO>(id).ToLOM();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void OnObjectUpdated<T>(object id, T obj)
		{
			// A single update is wrapped in a one-element array, so both paths share the same
			// write code.
			OnObjectsUpdated(new KeyValuePair<object, T>(id, obj));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void OnObjectsUpdated<T>(params KeyValuePair<object, T>[] objects)
		{
			// The case is chosen by the array's runtime type, so it matches only when T is exactly
			// one of the four types. Arrays of any other element type are ignored.
			switch (objects)
			{
				case KeyValuePair<object, ChatLOM>[] chats:
					// Each write is started and its task passed to NoWarning rather than awaited.
					// The method therefore returns before the rows are saved.
					foreach (var c in chats) AsyncConnection.InsertOrReplaceAsync(c.Value.ToDBO()).NoWarning(); break;
				case KeyValuePair<object, ConsultationLOM>[] consultations:
					foreach (var c in consultations) AsyncConnection.InsertOrReplaceAsync(c.Value.ToDBO()).NoWarning(); break;
				case KeyValuePair<object, ChatMessageLOM>[] messages:
					foreach (var c in messages) AsyncConnection.InsertOrReplaceAsync(c.Value.ToDBO()).NoWarning(); break;
				case KeyValuePair<object, AttachmentLOM>[] attachments:
					foreach (var c in attachments) AsyncConnection.InsertOrReplaceAsync(c.Value.ToDBO()).NoWarning(); break;
			}
		} 

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override T FindObject<T>(string typeName, Expression<Func<T, bool>> predicate)
		{
			switch (typeName)
			{
				// The predicate is cast with `as` to the concrete expression type. The Find helper
				// then converts it to an expression over the matching database type.
				case "ChatLOM": return FindChat(predicate as Expression<Func<ChatLOM, bool>>) as T;
				case "ConsultationLOM": return FindConsultation(predicate as Expression<Func<ConsultationLOM, bool>>) as T;
				case "ChatMessageLOM": return FindChatMessage(predicate as Expression<Func<ChatMessageLOM, bool>>) as T;
				case "AttachmentLOM": return FindAttachment(predicate as Expression<Func<AttachmentLOM, bool>>) as T;
				default: return null;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override object[] StoredIds(string typeName)
		{
			switch (typeName)
			{
				// Only chats and consultations list their stored keys. For example,
				// "ChatMessageLOM" falls to the default and yields zero ids.
				case "ChatLOM": return Connection.Table<ChatDBO>().Select(x => (object)x.Id).ToArray();
				case "ConsultationLOM": return Connection.Table<ConsultationDBO>().Select(x => (object)x.Id).ToArray();
				default: return new object[0];
			}
		}

		ChatLOM FindChat(Expression<Func<ChatLOM, bool>> predicate)
		{
			var exp = predicate.ChangeParamType<ChatLOM, ChatDBO>();
			// Find with an expression returns the first row that matches the converted predicate.
			return Connection.Find(exp).ToLOM();
		}

		ConsultationLOM FindConsultation(Expression<Func<ConsultationLOM, bool>> predicate)
		{
			var exp = predicate.ChangeParamType<ConsultationLOM, ConsultationDBO>();
			return Connection.Find(exp).ToLOM();
		}

		ChatMessageLOM FindChatMessage(Expression<Func<ChatMessageLOM, bool>> predicate)
		{
			var exp = predicate.ChangeParamType<ChatMessageLOM, ChatMessageDBO>();
			return Connection.Find(exp).ToLOM();
		}

		AttachmentLOM FindAttachment(Expression<Func<AttachmentLOM, bool>> predicate)
		{
			var exp = predicate.ChangeParamType<AttachmentLOM, AttachmentDBO>();
			return Connection.Find(exp).ToLOM();
		}
	}
}
