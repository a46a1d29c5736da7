/*
 * Declares every call the app makes to the portal, grouped as sign-in and user, directory, chats,
 * services and booking. Every call is asynchronous and takes a CancellationToken, first in all
 * signatures except the two push-token calls, where it comes last. PostPatientAuth and
 * MakeDirectAuth hand back the cookie header of a session. The booking calls share one sessionId
 * through a flow that narrows from clinics to specializations, consultations or positions, then to
 * doctors and schedule slots. The flow ends in a Create call or PostDoctorRequest that returns the
 * booked MedServiceDTO.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix.Chat;

namespace Garviza.Api
{
    /// <summary>
    /// The portal's API. The session travels as the client's cookie header; sessionId is the
    /// booking session the app opens for each booking flow.
    /// </summary>
    public interface IGarvizaApi
    {
        // Sign-in and the user

        /// <summary>
        /// Signs in by e-mail and password and returns the session's cookie header.
        /// </summary>
        Task<string> PostPatientAuth(CancellationToken token, string login, string password);

        /// <summary>
        /// Signs in without ESIA; Item2 is the session's cookie header.
        /// </summary>
        Task<Tuple<UserDTO, string>> MakeDirectAuth(CancellationToken token, DirectAuthDTO credentials);

        /// <summary>
        /// The user of the current session.
        /// </summary>
        Task<UserDTO> PostUser(CancellationToken token);

        /// <summary>
        /// appVersion may be omitted, in which case null is sent on.
        /// </summary>
        Task<AppDTO> GetApp(CancellationToken token, string appVersion = null);

        Task Logout(CancellationToken token);

        /// <summary>
        /// Returns no cookie header, unlike the two sign-in calls.
        /// </summary>
        Task CreateAccount(CancellationToken token, string name, string secondName, string login, string password, UserType userType);

        Task RestorePassword(CancellationToken token, string login);

        /// <summary>
        /// version names the agreement version the given user accepts.
        /// </summary>
        Task AcceptAgreement(CancellationToken token, string userId, string version);

        /// <summary>
        /// voipPushToken travels alongside the ordinary pushToken for the same device.
        /// </summary>
        Task UpdatePushToken(string deviceId, string deviceType, string pushToken, string voipPushToken, CancellationToken token);

        /// <summary>
        /// Unlike UpdatePushToken, this call takes no voipPushToken.
        /// </summary>
        Task DeletePushToken(string deviceId, string deviceType, string pushToken, CancellationToken token);

        /// <summary>
        /// Answers with a UserChangedDTO that holds only the changeable fields, not a whole
        /// UserDTO.
        /// </summary>
        Task<UserChangedDTO> UpdateUser(CancellationToken token, string userId, UserUpdateDTO update);

        /// <summary>
        /// Narrows users by type, region, a filter string and a sort string.
        /// </summary>
        Task<UserDTO[]> GetUsers(CancellationToken token, UserType userType, string filter, string sort, RegionDTO region);

        // Directory

        Task<RegionDTO[]> GetRegion(CancellationToken token);

        /// <summary>
        /// Cities come back as plain names; GetClinics takes one such name as its city.
        /// </summary>
        Task<string[]> GetCities(CancellationToken token);

        /// <summary>
        /// type is nullable, so the call can leave the organisation type unset.
        /// </summary>
        Task<ClinicDTO[]> GetClinics(CancellationToken token, string city, MedOrganisationType? type);

        Task<GeocoderResponseDTO> GetGeocode(CancellationToken token, string address);

        // Chats

        Task<ChatDTO[]> GetChats(CancellationToken token, RegionDTO region);

        /// <summary>
        /// A chat is addressed by its id together with an instanceId.
        /// </summary>
        Task<ChatDTO> GetChat(CancellationToken token, string chatId, string instanceId);

        /// <summary>
        /// specialization and mcod are optional and default to null.
        /// </summary>
        Task<ChatDTO> CreateChat(CancellationToken token, ChatType type, string specialization = null, string mcod = null);

        /// <summary>
        /// A negative count or skip is left out of the request.
        /// </summary>
        Task<ChatMessageDTO[]> GetChatMessages(CancellationToken token, string chatId, int count = -1, int skip = -1, MessagesFilter filter = null, string[] instanceIds = null);

        /// <summary>
        /// instanceIds go with the chat id here, as in the other chat-writing calls.
        /// </summary>
        Task<ChatMessageDTO> SendChatMessage(CancellationToken token, string chatId, SendMessageDTO message, string[] instanceIds);

        Task<ChatMessageDTO> SendAttachment(CancellationToken token, string chatId, AttachmentInfo attachment, string[] instanceIds);

        /// <summary>
        /// Returns the attachment's raw bytes rather than a DTO.
        /// </summary>
        Task<byte[]> GetAttachment(CancellationToken token, string chatId, string attachmentId);

        Task UpdateChatForm(CancellationToken token, string chatId, FormValueDTO value, string[] instanceIds);

        /// <summary>
        /// Like UpdateChatForm, but it targets the form of the one message named by messageId.
        /// </summary>
        Task UpdateMessageForm(CancellationToken token, string chatId, string messageId, FormValueDTO value, string[] instanceIds);

        Task<TrueConfUrlDTO> GetTrueConfUrl(CancellationToken token, string confUrl);

        /// <summary>
        /// Overload that builds the conference link from a chat id and conference id instead of a
        /// URL.
        /// </summary>
        Task<TrueConfUrlDTO> GetTrueConfUrl(CancellationToken token, string chatId, string conferenceId);

        // Services

        /// <summary>
        /// A negative count or skip is left out of the request.
        /// </summary>
        Task<MedServiceDTO[]> GetServices(CancellationToken token, RegionDTO region = null, int count = -1, int skip = -1);

        /// <summary>
        /// Removes a service by id and returns nothing.
        /// </summary>
        Task DeleteServices(CancellationToken token, string serviceId);

        Task<AvailableMedServicesDTO[]> GetAvailableServices(CancellationToken token, RegionDTO region);

        /// <summary>
        /// Each ServiceCostDTO pairs a rendered service with its cost.
        /// </summary>
        Task<ServiceCostDTO[]> GetCost(CancellationToken token);

        /// <summary>
        /// Each InsuranceDTO carries an Id; the clinic lookups for appointments and Garviza
        /// consultations take an insuranceId.
        /// </summary>
        Task<InsuranceDTO[]> GetInsurances(CancellationToken token);

        // Booking

        Task<ClinicDTO[]> GetAppointmentClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string userId, string insuranceId);

        /// <summary>
        /// Same as GetAppointmentClinics, except that it takes no userId.
        /// </summary>
        Task<ClinicDTO[]> GetGarvizaClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string insuranceId);

        /// <summary>
        /// Waitlist clinics take a userId but no insuranceId.
        /// </summary>
        Task<ClinicDTO[]> GetWaitlistClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string userId);

        /// <summary>
        /// The clinic, consultation type and instanceId narrow the specializations offered.
        /// </summary>
        Task<SpecializationDTO[]> GetAppointmentSpecializations(CancellationToken token, string sessionId, string clinicId, GarvizaConsultationType consultationType, string instanceId);

        /// <summary>
        /// Takes the same arguments as GetAppointmentSpecializations but returns consultations.
        /// </summary>
        Task<ConsultationGarvizaDTO[]> GetGarvizaConsultations(CancellationToken token, string sessionId, string clinicId, GarvizaConsultationType consultationType, string instanceId);

        /// <summary>
        /// The waitlist narrows by doctor position rather than by specialization.
        /// </summary>
        Task<DoctorPositionDTO[]> GetWaitlistPositions(CancellationToken token, string sessionId, string clinicId);

        /// <summary>
        /// Besides the specialization, the instanceId and clinicId also narrow the doctors.
        /// </summary>
        Task<DoctorDTO[]> GetAppointmentDoctors(CancellationToken token, string sessionId, string specializationId, string instanceId, string clinicId);

        /// <summary>
        /// Only specializationId narrows this list.
        /// </summary>
        Task<DoctorDTO[]> GetGarvizaDoctors(CancellationToken token, string sessionId, string specializationId);

        Task<DoctorDTO[]> GetWaitlistDoctors(CancellationToken token, string sessionId, string specializationId);

        /// <summary>
        /// Returns slots lying between from and to for one doctor.
        /// </summary>
        Task<DoctorScheduleShortDTO[]> GetAppointmentSchedule(CancellationToken token, string sessionId, string doctorId, DateTime from, DateTime to);

        Task<DoctorScheduleShortDTO[]> GetGarvizaSchedule(CancellationToken token, string sessionId, string doctorId, DateTime from, DateTime to);

        /// <summary>
        /// Examination slots depend on the clinic, doctor and service together.
        /// </summary>
        Task<DoctorScheduleShortDTO[]> GetExaminationSchedule(CancellationToken token, string sessionId, string clinicId, string doctorId, string serviceId, DateTime from, DateTime to);

        /// <summary>
        /// District schedules need no booking session.
        /// </summary>
        Task<DoctorScheduleShortDTO[]> GetDistrictsSchedule(CancellationToken token, string specializationId, string doctorId, string clinicId, DateTime from, DateTime to);

        /// <summary>
        /// The address goes in parts, from region down to housing.
        /// </summary>
        Task<ClinicDistrictsDTO[]> GetDistricts(CancellationToken token, string region, string city, string street, string house, string housing);

        /// <summary>
        /// Starts a doctor-at-home request inside the booking session.
        /// </summary>
        Task<DoctorRequestInitDTO> PostDoctorRequestInit(CancellationToken token, string sessionId, PosibleAppointmentRequestDTO request);

        /// <summary>
        /// Takes only a doctorId besides the session, with no date range.
        /// </summary>
        Task<DoctorScheduleShortDTO[]> GetDoctorRequestShedule(CancellationToken token, string sessionId, string doctorId);

        /// <summary>
        /// The chosen slot travels wrapped in a SlotIdDTO.
        /// </summary>
        Task<MedServiceDTO> PostDoctorRequest(CancellationToken token, string sessionId, SlotIdDTO slot);

        /// <summary>
        /// GetExaminationServices takes the same sessionId and instanceId as this call.
        /// </summary>
        Task InitExamination(CancellationToken token, string sessionId, UserDTO patient, string instanceId);

        Task<ExaminationServicesDTO> GetExaminationServices(CancellationToken token, string sessionId, string instanceId);

        Task<MedServiceDTO> CreateAppointment(CancellationToken token, string sessionId, string scheduleId, string userId);

        Task<MedServiceDTO> CreateGarvizaConsultation(CancellationToken token, string sessionId, string scheduleId, string userId);

        /// <summary>
        /// Takes no userId, and needs the slot's date as well as its scheduleId.
        /// </summary>
        Task<MedServiceDTO> CreateExamination(CancellationToken token, string sessionId, string clinicId, string doctorId, string serviceId, string scheduleId, DateTime scheduleDate);

        /// <summary>
        /// Takes a CreateWaitlistDTO in place of a scheduleId.
        /// </summary>
        Task<MedServiceDTO> CreateWaitlist(CancellationToken token, string sessionId, CreateWaitlistDTO waitlist, string userId);
    }
}
