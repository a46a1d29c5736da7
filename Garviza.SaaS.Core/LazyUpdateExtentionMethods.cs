using System.Collections.Generic;
using System.Linq;

using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Writes fresh DTO data into the shared lazy provider so that cached objects follow the
	/// server.
	/// </summary>
	static class LazyUpdateExtentionMethods
	{
		/// <summary>
		/// Обновление свойств ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="chats">Набор чатов с актуальными свойствами</param>
		public static void UpdateLazyProvider( this ChatDTO[] chats )
		{
			// нужно обновить свойства LastMessage. Сообщения в свою очередь также изменились
			CoreContext.LazyProvider.Update( chats
				.Where( x => x.LastMessage != null && x.LastMessage?.Id != null )
				.Select( x => new KeyValuePair<object, ChatMessageLOM>( x.LastMessage.Id, x.LastMessage.ToLOM() ) )
				.ToArray() );

			// обновляем чаты
			CoreContext.LazyProvider.Update( chats
				.Select( x => new KeyValuePair<object, ChatLOM>( x.Id, x.ToLOM() ) )
				.ToArray() );
		}

		/// <summary>
		/// Обновление свойств ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="chat">Чат с актуальными свойствами</param>
		/// <returns>Переданный чат (для удобства использования с методами для коллекций)</returns>
		public static ChatDTO UpdateLazyProvider( this ChatDTO chat )
		{
			CoreContext.LazyProvider.Update( chat.Id, chat.ToLOM() );
			return chat;
		}

		/// <summary>
		/// Обновление свойств ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="messages">Набор сообщений с актуальными свойствами</param>
		public static void UpdateLazyProvider( this ChatMessageDTO[] messages )
		{
			// Attachments go in first, so messages never point to attachment ids that are not in
			// the cache. Messages without attachments are skipped.
			UpdateLazyProvider( messages
				.Where( x => ( x.Attachments?.Length ?? 0 ) > 0 )
				.SelectMany( x => x.Attachments )
				.ToArray()
			);

			CoreContext.LazyProvider.Update( messages
				.Select( x => new KeyValuePair<object, ChatMessageLOM>( x.Id, x.ToLOM() ) )
				.ToArray() );
		}

		/// <summary>
		/// Обновление свойств ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="chatMessage">Сообщение с актуальными свойствами</param>
		/// <returns>Переданное сообщение (для удобства использования с методами для коллекций)</returns>
		public static ChatMessageDTO UpdateLazyProvider( this ChatMessageDTO chatMessage )
		{
			// Attachments may be null, and then only the message is updated.
			chatMessage.Attachments?.UpdateLazyProvider();

			CoreContext.LazyProvider.Update( chatMessage.Id, chatMessage.ToLOM() );
			return chatMessage;
		}

		/// <summary>
		/// Создание новых ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="attachments">Список новых аттачментов</param>
		public static void UpdateLazyProvider( this AttachmentDTO[] attachments )
		{
			// A null array throws here.
			for( int i = 0; i < attachments.Length; ++i )
			{
				attachments[ i ].UpdateLazyProvider();
			}
		}

		/// <summary>
		/// Создание нового ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="attachment">Новый attachment</param>
		/// <returns>Переданный attachment (для удобства использования с методами для коллекций)</returns>
		public static AttachmentDTO UpdateLazyProvider( this AttachmentDTO attachment )
		{
			// Existing entries are kept; attachments are treated as unchanging once cached.
			CoreContext.LazyProvider.CreateIfNotExist( attachment.Id, () => attachment.ToLOM() );
			return attachment;
		}

		/// <summary>
		/// Обновление свойств ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="consultations">Набор консультаций с актуальными свойствами</param>
		public static void UpdateLazyProvider( this ConsultationDTO[] consultations )
		{
			CoreContext.LazyProvider.Update( consultations
				.Select( x => new KeyValuePair<object, ConsultationLOM>( x.Id, x.ToLOM() ) )
				.ToArray() );
		}

		/// <summary>
		/// Обновление свойств ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="consultation">Консультация с актуальными свойствами</param>
		/// <returns>Переданная консультаия (для удобства использования с методами для коллекций)</returns>
		public static ConsultationDTO UpdateLazyProvider( this ConsultationDTO consultation )
		{
			CoreContext.LazyProvider.Update( consultation.Id, consultation.ToLOM() );
			return consultation;
		}

		/// <summary>
		/// Обновление свойств ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="medServices">Набор консультаций с актуальными свойствами</param>
		public static void UpdateLazyProvider( this MedServiceDTO[] medServices )
        {
            CoreContext.LazyProvider.Update( medServices
                .Select( x => new KeyValuePair<object, MedServiceLOM>( x.Id, x.ToLOM() ) )
                .ToArray() );
        }

		/// <summary>
		/// Обновление свойств ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="medService">Консультация с актуальными свойствами</param>
		/// <returns>Переданная консультаия (для удобства использования с методами для коллекций)</returns>
		public static MedServiceDTO UpdateLazyProvider( this MedServiceDTO medService )
        {
            CoreContext.LazyProvider.Update( medService.Id, medService.ToLOM() );
            return medService;
        }

		/// <summary>
		/// Обновление свойств ресурсов в lazy loading провайдере
		/// </summary>
		/// <param name="users">Набор пользователей с актуальными свойствами</param>
		public static void UpdateLazyProvider( this UserDTO[] users )
		{
			CoreContext.LazyProvider.Update( users
				.Select( x => new KeyValuePair<object, UserLOM>( x.Id, x.ToLOM() ) )
				.ToArray() );
		}

		/// <summary>
		/// Обновление свойств ресурса в lazy loading провайдере
		/// </summary>
		/// <param name="user">Пользователь с актуальными свойствами</param>
		/// <returns>Переданный пользователь (для удобства использования с методами для коллекций)</returns>
		public static UserDTO UpdateLazyProvider( this UserDTO user )
		{
			CoreContext.LazyProvider.Update( user.Id, user.ToLOM() );
			return user;
		}
	}
}
