/*
 * Converts chat, message, consultation, attachment, med-service and user objects between API DTOs,
 * LOMs and database DBOs. The DBO side stores everything as strings: dates as decimal tick counts,
 * enums as their names, id lists joined with '|', and nested objects as Newtonsoft JSON. The
 * DBO-to-LOM overloads reverse this with ParseToLongOrDefault, ParseToEnumOrDefault, Split and
 * DeserializeObject. DTO-to-LOM overloads mostly copy fields one for one, and every ToLOM and
 * ToDTO returns null for null input. ToDBO overloads need a non-null argument.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.Extended;
using Newtonsoft.Json;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Each LOM type has a ToLOM from its DTO and from its DBO, plus a ToDBO back to storage, so a
	/// DBO round trip should give the same LOM.
	/// </summary>
	internal static class LomConvertingExtentionMethods
	{
		/// <summary>
		/// Copies the chat field for field, including LastMessage and Form as they are; only the
		/// source name InstanceId becomes InstanceID.
		/// </summary>
		public static ChatLOM ToLOM(this ChatDTO chat)
		{
			if (chat == null) return null;
			return new ChatLOM
			{
				Id = chat.Id,
				CreateBy = chat.CreateBy,
				LastMessage = chat.LastMessage,
				Mcod = chat.Mcod,
				Name = chat.Name,
				Specialization = chat.Specialization,
				TapId = chat.TapId,
				CreatedDate = chat.CreatedDate,
				LastActivityDate = chat.LastActivityDate,
				LastUpdateDate = chat.LastUpdateDate,
				NotificationCount = chat.NotificationCount,
				Status = chat.Status,
				Type = chat.Type,
				Participants = chat.Participants,
				Form = chat.Form,
				InstanceID = chat.InstanceId
			};
		}

		/// <summary>
		/// Dates come back from tick text, so "0" gives DateTime.MinValue, and the Kind is
		/// Unspecified whatever it was before saving. Participants drops empty pieces, so "a||b|"
		/// reads back as ["a","b"]. Form and LastMessage are JSON-deserialised only when stored
		/// non-null, so a null column stays null.
		/// </summary>
		public static ChatLOM ToLOM(this ChatDBO dbo)
		{
			if (dbo == null) return null;
			return new ChatLOM
			{
				Id = dbo.Id,
				CreatedDate = new DateTime(dbo.CreatedDate.ParseToLongOrDefault()),
				Status = dbo.Status.ParseToEnumOrDefault<ChatStatus>(),
				NotificationCount = dbo.NotificationCount,
				LastActivityDate = new DateTime(dbo.LastActivityDate.ParseToLongOrDefault()),
				LastUpdateDate = new DateTime(dbo.LastUpdateDate.ParseToLongOrDefault()),
				Participants = dbo.Participants?.Split('|', StringSplitOptions.RemoveEmptyEntries),
				Type = dbo.Type.ParseToEnumOrDefault<ChatType>(),
				Form = dbo.Form != null ? JsonConvert.DeserializeObject<Form>(dbo.Form) : null,
				CreateBy = dbo.CreateBy,
				LastMessage = dbo.LastMessage != null ? JsonConvert.DeserializeObject<ChatMessageDTO>(dbo.LastMessage) : null,
				Mcod = dbo.Mcod,
				Name = dbo.Name,
				Specialization = dbo.Specialization,
				TapId = dbo.TapId,
				InstanceID = dbo.InstanceID
			};
		}

		/// <summary>
		/// Inverse of the DBO ToLOM: ["a","b"] is stored as "a|b", and an empty array as "", which
		/// reads back as an empty array, not null. A participant containing '|' would come back
		/// split into several entries.
		/// </summary>
		public static ChatDBO ToDBO(this ChatLOM chat) => new ChatDBO
		{
			Id = chat.Id,
			CreatedDate = chat.CreatedDate.Ticks.ToString(),
			Status = chat.Status.ToString(),
			NotificationCount = chat.NotificationCount,
			LastActivityDate = chat.LastActivityDate.Ticks.ToString(),
			LastUpdateDate = chat.LastUpdateDate.Ticks.ToString(),
			Participants = chat.Participants == null ? null : string.Join("|", chat.Participants),
			Type = chat.Type.ToString(),
			Form = chat.Form == null ? null : JsonConvert.SerializeObject(chat.Form),
			CreateBy = chat.CreateBy,
			Mcod = chat.Mcod,
			Name = chat.Name,
			LastMessage = chat.LastMessage == null ? null : JsonConvert.SerializeObject(chat.LastMessage),
			Specialization = chat.Specialization,
			TapId = chat.TapId,
			InstanceID = chat.InstanceID
		};

		/// <summary>
		/// Forwarded messages and attachments shrink to their ids, so only ids reach storage.
		/// ConfUrl takes the consultation's MobileUrl and falls back to the message's own ConfUrl
		/// when Consultation or its MobileUrl is null.
		/// </summary>
		public static ChatMessageLOM ToLOM(this ChatMessageDTO chatMessage)
		{
			if (chatMessage == null) return null;
			return new ChatMessageLOM
			{
				Id = chatMessage.Id,
				CreatedDate = chatMessage.CreatedDate,
				Message = chatMessage.Message,
				LastUpdatedDate = chatMessage.LastUpdatedDate,
				CreatedBy = chatMessage.CreatedBy,
				Forwarded = chatMessage.Forwarded?.Select(x => x.Id).ToArray(),
				Attachments = chatMessage.Attachments?.Select(x => x.Id).ToArray(),
				ConsultationId = chatMessage.Consultation?.Id,
				ConfUrl = chatMessage.Consultation?.MobileUrl ?? chatMessage.ConfUrl,
				Form = chatMessage.Form
			};
		}

		/// <summary>
		/// Unlike the DTO path, ConsultationId and ConfUrl are read straight from their columns,
		/// and Forwarded and Attachments are split on '|' with empty entries dropped.
		/// </summary>
		public static ChatMessageLOM ToLOM(this ChatMessageDBO dbo)
		{
			if (dbo == null) return null;
			return new ChatMessageLOM
			{
				Id = dbo.Id,
				CreatedBy = dbo.CreatedBy,
				CreatedDate = new DateTime(dbo.CreatedDate.ParseToLongOrDefault()),
				Forwarded = dbo.Forwarded?.Split('|', StringSplitOptions.RemoveEmptyEntries),
				Attachments = dbo.Attachments?.Split('|', StringSplitOptions.RemoveEmptyEntries),
				LastUpdatedDate = new DateTime(dbo.LastUpdatedDate.ParseToLongOrDefault()),
				Message = dbo.Message,
				ConsultationId = dbo.ConsultationId,
				ConfUrl = dbo.ConfUrl,
				Form = dbo.Form != null ? JsonConvert.DeserializeObject<Form>(dbo.Form) : null
			};
		}

		/// <summary>
		/// Ids are joined with '|', so no id may contain that character if it is to survive a round
		/// trip.
		/// </summary>
		public static ChatMessageDBO ToDBO(this ChatMessageLOM chatMessage) => new ChatMessageDBO
		{
			Id = chatMessage.Id,
			CreatedBy = chatMessage.CreatedBy,
			Message = chatMessage.Message,
			CreatedDate = chatMessage.CreatedDate.Ticks.ToString(),
			LastUpdatedDate = chatMessage.LastUpdatedDate.Ticks.ToString(),
			Attachments = chatMessage.Attachments == null ? null : string.Join("|", chatMessage.Attachments),
			Forwarded = chatMessage.Forwarded == null ? null : string.Join("|", chatMessage.Forwarded),
			ConsultationId = chatMessage.ConsultationId,
			ConfUrl = chatMessage.ConfUrl,
			Form = chatMessage.Form == null ? null : JsonConvert.SerializeObject(chatMessage.Form)
		};

		/// <summary>
		/// A plain copy; no field is parsed or changed.
		/// </summary>
		public static ConsultationLOM ToLOM(this ConsultationDTO consultation)
		{
			if (consultation == null) return null;
			return new ConsultationLOM
			{
				Id = consultation.Id,
				ChatId = consultation.ChatId,
				ConfUrl = consultation.ConfUrl,
				ConfUrlMobile = consultation.ConfUrlMobile,
				ConsultationDate = consultation.ConsultationDate,
				Status = consultation.Status,
				InstanceID = consultation.InstanceId
			};
		}

		/// <summary>
		/// Status is stored as the enum name, the form ToDBO writes with ToString.
		/// </summary>
		public static ConsultationLOM ToLOM(this ConsultationDBO dbo)
		{
			if (dbo == null) return null;
			return new ConsultationLOM
			{
				Id = dbo.Id,
				ChatId = dbo.ChatId,
				ConfUrl = dbo.ConfUrl,
				ConfUrlMobile = dbo.ConfUrlMobile,
				ConsultationDate = new DateTime(dbo.ConsultationDate.ParseToLongOrDefault()),
				Status = dbo.Status.ParseToEnumOrDefault<ConsultationStatus>(),
				InstanceID = dbo.InstanceID
			};
		}

		/// <summary>
		/// Writes ConsultationDate as tick text and Status as its enum name, the forms the DBO
		/// ToLOM parses.
		/// </summary>
		public static ConsultationDBO ToDBO(this ConsultationLOM consultation) => new ConsultationDBO
		{
			Id = consultation.Id,
			ChatId = consultation.ChatId,
			ConfUrl = consultation.ConfUrl,
			ConfUrlMobile = consultation.ConfUrlMobile,
			ConsultationDate = consultation.ConsultationDate.Ticks.ToString(),
			Status = consultation.Status.ToString(),
			InstanceID = consultation.InstanceID
		};

		/// <summary>
		/// Flattens Metadata and its two thumbnails into flat fields. A missing Metadata,
		/// Thumbnails or thumbnail gives null ids and 0 for each width and height. Data is not set
		/// here; only the DBO path carries file contents.
		/// </summary>
		public static AttachmentLOM ToLOM(this AttachmentDTO attachment)
		{
			if (attachment == null) return null;
			return new AttachmentLOM
			{
				Id = attachment.Id,
				Length = attachment.Length,
				Filename = attachment.Filename,
				CreatedBy = attachment.Metadata?.CreatedBy,
				Width = attachment.Metadata?.Width ?? 0,
				Height = attachment.Metadata?.Height ?? 0,
				UploadDate = attachment.UploadDate,
				SmallThumbnailId = attachment.Metadata?.Thumbnails?.SmallThumbnail?.Id,
				SmallThumbnailWidth = attachment.Metadata?.Thumbnails?.SmallThumbnail?.Width ?? 0,
				SmallThumbnailHeight = attachment.Metadata?.Thumbnails?.SmallThumbnail?.Height ?? 0,
				MiddleThumbnailId = attachment.Metadata?.Thumbnails?.MiddleThumbnail?.Id,
				MiddleThumbnailWidth = attachment.Metadata?.Thumbnails?.MiddleThumbnail?.Width ?? 0,
				MiddleThumbnailHeight = attachment.Metadata?.Thumbnails?.MiddleThumbnail?.Height ?? 0
			};
		}

		/// <summary>
		/// Length is read from text; Data is restored with FromBase64, the counterpart of the
		/// ToBase64 used in ToDBO. Thumbnail fields are not mapped in either direction, so they are
		/// absent after a database round trip.
		/// </summary>
		public static AttachmentLOM ToLOM(this AttachmentDBO dbo)
		{
			if (dbo == null) return null;
			return new AttachmentLOM
			{
				Id = dbo.Id,
				CreatedBy = dbo.CreatedBy,
				Filename = dbo.Filename,
				Length = dbo.Length.ParseToLongOrDefault(),
				Width = dbo.Width,
				Height = dbo.Height,
				UploadDate = new DateTime(dbo.UploadDate.ParseToLongOrDefault()),
				Data = dbo.Data.FromBase64()
			};
		}

		/// <summary>
		/// Length and UploadDate become text, and Data goes through ToBase64 to fit a string
		/// column.
		/// </summary>
		public static AttachmentDBO ToDBO(this AttachmentLOM attachment) => new AttachmentDBO
		{
			Id = attachment.Id,
			CreatedBy = attachment.CreatedBy,
			Filename = attachment.Filename,
			Length = attachment.Length.ToString(),
			Width = attachment.Width,
			Height = attachment.Height,
			UploadDate = attachment.UploadDate.Ticks.ToString(),
			Data = attachment.Data.ToBase64()
		};


		/// <summary>
		/// A plain copy of every field; Clinic, Doctor, Patient and Schedule keep the DTO objects
		/// as they are.
		/// </summary>
		public static MedServiceLOM ToLOM(this MedServiceDTO medServiceDTO) {
			if (medServiceDTO == null) return null;
			return new MedServiceLOM {
                CreatedBy = medServiceDTO.CreatedBy ,
                Address = medServiceDTO.Address ,
                Clinic = medServiceDTO.Clinic ,
                CreatedDate = medServiceDTO.CreatedDate ,
                Doctor = medServiceDTO.Doctor ,
                ScheduleDate = medServiceDTO.ScheduleDate ,
                Id = medServiceDTO.Id ,
                LastUpdateDate = medServiceDTO.LastUpdateDate ,
                Patient = medServiceDTO.Patient ,
                PositionInQueue = medServiceDTO.PositionInQueue,
                Reason = medServiceDTO.Reason ,
                Schedule = medServiceDTO.Schedule ,
                Status = medServiceDTO.Status ,
                Subname = medServiceDTO.Subname ,
                Type = medServiceDTO.Type,
                InstanceID = medServiceDTO.InstanceId,
                PayMethod = medServiceDTO.PayMethod
			};
		}

		/// <summary>
		/// Clinic, Doctor, Patient and Schedule are stored as JSON and deserialised only when
		/// non-null. Status, Type and PayMethod are parsed from enum names.
		/// </summary>
		public static MedServiceLOM ToLOM(this MedServiceDBO dbo) {
			if (dbo == null) return null;
			return new MedServiceLOM {
				CreatedBy = dbo.CreatedBy,
				Address = dbo.Address,
				Clinic = dbo.Clinic == null ? null : JsonConvert.DeserializeObject<ClinicDTO>(dbo.Clinic),
				CreatedDate = new DateTime(dbo.CreatedDate.ParseToLongOrDefault()),
				Doctor = dbo.Doctor ==null?null:JsonConvert.DeserializeObject<DoctorDTO>(dbo.Doctor),
				ScheduleDate = new DateTime(dbo.ScheduleDate.ParseToLongOrDefault()),
				Id = dbo.Id,
				LastUpdateDate = new DateTime(dbo.LastUpdateDate.ParseToLongOrDefault()),
				Patient = dbo.Patient == null ? null : JsonConvert.DeserializeObject<PatientShortDTO>(dbo.Patient),
				PositionInQueue = dbo.PositionInQueue,
				Reason = dbo.Reason,
				Schedule = dbo.Schedule == null ? null : JsonConvert.DeserializeObject<DoctorScheduleDTO>(dbo.Schedule),
                Status = dbo.Status.ParseToEnumOrDefault<MedServiceStatus>() ,
                Subname = dbo.Subname ,
				Type = dbo.Type.ParseToEnumOrDefault<MedServiceType>() ,
				InstanceID = dbo.InstanceID,
				PayMethod = dbo.PayMethod.ParseToEnumOrDefault<PayMethodType>()
			};
		}

		/// <summary>
		/// CreatedDate, ScheduleDate and LastUpdateDate are read through .Value, so all three must
		/// have a value or the conversion throws InvalidOperationException. The nested objects are
		/// written as JSON, or null when absent.
		/// </summary>
		public static MedServiceDBO ToDBO(this MedServiceLOM lom) {
			return new MedServiceDBO {
				CreatedBy = lom.CreatedBy,
				Address = lom.Address,
				Clinic = lom.Clinic == null ? null : JsonConvert.SerializeObject(lom.Clinic),
				CreatedDate = lom.CreatedDate.Value.Ticks.ToString(),
				Doctor = lom.Doctor == null ? null : JsonConvert.SerializeObject(lom.Doctor),
				ScheduleDate = lom.ScheduleDate.Value.Ticks.ToString(),
				Id = lom.Id,
				LastUpdateDate = lom.LastUpdateDate.Value.Ticks.ToString(),
				Patient = lom.Patient == null ? null : JsonConvert.SerializeObject(lom.Patient),
				PositionInQueue = lom.PositionInQueue,
				Reason = lom.Reason,
				Schedule = lom.Schedule == null ? null : JsonConvert.SerializeObject(lom.Schedule),
                Status = lom.Status.ToString() ,
                Subname = lom.Subname,
                Type = lom.Type.ToString() ,
				InstanceID = lom.InstanceID,
				PayMethod = lom.PayMethod.ToString()
			};
		}

		/// <summary>
		/// A plain copy; only InstanceId becomes InstanceID.
		/// </summary>
		public static UserLOM ToLOM(this UserDTO dto) {
			if (dto == null) return null;
			return new UserLOM {
				Id = dto.Id ,
				FirstName = dto.FirstName ,
				LastName = dto.LastName ,
				MiddleName = dto.MiddleName ,
				Oms = dto.Oms ,
				Dms = dto.Dms ,
				BirthDate = dto.BirthDate ,
				Children = dto.Children ,
				Email = dto.Email ,
				Phone = dto.Phone ,
				Position = dto.Position ,
				Sex = dto.Sex ,
				LastUpdateDate = dto.LastUpdateDate ,
				Snils = dto.Snils ,
				Specialization = dto.Specialization ,
                Status = dto.Status ,
                Type = dto.Type,
				InstanceID = dto.InstanceId
			};
		}

		/// <summary>
		/// The one conversion from LOM back to the API shape: a straight copy with InstanceID
		/// mapped to InstanceId.
		/// </summary>
		public static UserDTO ToDTO(this UserLOM lom) {
			if (lom == null) return null;
			return new UserDTO {
				Id = lom.Id,
				FirstName = lom.FirstName,
				LastName = lom.LastName,
				MiddleName = lom.MiddleName,
				Oms = lom.Oms,
				Dms = lom.Dms,
				BirthDate = lom.BirthDate,
				Children = lom.Children,
				Email = lom.Email,
				Phone = lom.Phone,
				Position = lom.Position,
				Sex = lom.Sex,
				LastUpdateDate = lom.LastUpdateDate,
				Snils = lom.Snils,
				Specialization = lom.Specialization,
				Status = lom.Status,
				Type = lom.Type,
				InstanceId = lom.InstanceID			
			};
		}

		/// <summary>
		/// Children is stored as a JSON string array rather than a '|' list, so its entries may
		/// contain any character. Oms and Dms are JSON too, and Sex, Status and Type are parsed
		/// from enum names.
		/// </summary>
		public static UserLOM ToLOM(this UserDBO dbo) {
			if (dbo == null) return null;
			return new UserLOM {
				Id = dbo.Id,
				FirstName = dbo.FirstName,
				LastName = dbo.LastName,
				MiddleName = dbo.MiddleName,
				Oms = dbo.Oms == null ? null : JsonConvert.DeserializeObject<OmsDTO>(dbo.Oms),
				BirthDate = new DateTime(dbo.BirthDate.ParseToLongOrDefault()),
				Children = dbo.Children == null ? null : JsonConvert.DeserializeObject<string[]>(dbo.Children),
				Dms = dbo.Dms == null ? null : JsonConvert.DeserializeObject<DmsNumber[]>(dbo.Dms),
				Email = dbo.Email,
				Phone = dbo.Phone,
				Position = dbo.Position,
				Sex = dbo.Sex.ParseToEnumOrDefault<Gender>(),
				Snils = dbo.Snils,
				Specialization = dbo.Specialization,
				LastUpdateDate = new DateTime(dbo.LastUpdateDate.ParseToLongOrDefault()),
				Status = dbo.Status.ParseToEnumOrDefault<UserStatus>(),
				Type = dbo.Type.ParseToEnumOrDefault<UserType>(),
				InstanceID = dbo.InstanceID
			};
		}

		/// <summary>
		/// Mirrors the DBO ToLOM: dates as tick text, enums by name, and Oms, Dms and Children as
		/// JSON, or null when absent.
		/// </summary>
		public static UserDBO ToDBO(this UserLOM lom) {
			return new UserDBO {
				Id = lom.Id,
				FirstName = lom.FirstName,
				LastName = lom.LastName,
				MiddleName = lom.MiddleName,
				BirthDate = lom.BirthDate.Ticks.ToString(),
				Children = lom.Children == null ? null : JsonConvert.SerializeObject(lom.Children),
				Dms = lom.Dms == null ? null : JsonConvert.SerializeObject(lom.Dms),
				LastUpdateDate = lom.LastUpdateDate.Ticks.ToString(),
				Email = lom.Email,
				Oms = lom.Oms == null ? null : JsonConvert.SerializeObject(lom.Oms),
				Snils = lom.Snils,
				Specialization = lom.Specialization,
				Status = lom.Status.ToString(),
				Type = lom.Type.ToString(),
				Phone = lom.Phone,
				Position = lom.Position,
				Sex = lom.Sex.ToString(),
				InstanceID = lom.InstanceID
			};
		}
	}
}
