/*
 * Each public method builds a route, with path parts escaped through Esc and a query string built
 * by Url, which formats each value through Format and drops empty ones. Every call then goes
 * through the one private Send: it serializes any body to JSON with JsonSettings and sends it
 * through the shared IHttpService. Read then parses the response text into the DTO the method
 * asked for. The sign-in calls also return the cookies the server set, joined into a single Cookie
 * header string, which GarvizaApiSocketTracker.StartTracking can take as its cookieHeader. The
 * class itself keeps no state between calls.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Http;

namespace Garviza.Api
{
    /// <summary>
    /// IGarvizaApi over the app's IHttpService: relative routes under api/v2, resolved against the
    /// client's base address and sent with its Cookie header.
    /// </summary>
    [Service]
    public class GarvizaApi : IGarvizaApi
    {
        /// <summary>
        /// Enums travel as their numbers (Json.NET's default), nulls are left out and dates are read
        /// as local time.
        /// </summary>
        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.Local
        };

        /// <summary>
        /// Looked up through Service&lt;IHttpService&gt; on each request and never stored in a
        /// field, so GarvizaApi holds no per-instance state.
        /// </summary>
        private static IHttpService Http
        {
            get { return Service<IHttpService>.GetInstance(); }
        }

        // Sign-in and the user

        public async Task<string> PostPatientAuth(CancellationToken token, string login, string password)
        {
            // The login and password go as a JSON body with the property names Login and Password;
            // the response body is never read.
            var res = await Send(HttpMethod.Post, "api/v2/auth/patient", new { Login = login, Password = password }, token);
            // Only the cookies are returned. For example, the Set-Cookie values "a=1; Path=/" and
            // "b=2; HttpOnly" become "a=1; b=2", and the result is an empty string when the server
            // sets none.
            return CookieHeader(res);
        }

        /// <summary>
        /// Sign-in with a DirectAuthDTO instead of a login and password; the result pairs the user
        /// with the Cookie header.
        /// </summary>
        public async Task<Tuple<UserDTO, string>> MakeDirectAuth(CancellationToken token, DirectAuthDTO credentials)
        {
            var res = await Send(HttpMethod.Post, "api/v2/auth/direct", credentials, token);
            // The user and the cookie header both come from the same response: the user from its
            // body, the header from its headers.
            return Tuple.Create(await Read<UserDTO>(res), CookieHeader(res));
        }

        /// <summary>
        /// A POST with no body, whose JSON answer is read as a UserDTO.
        /// </summary>
        public Task<UserDTO> PostUser(CancellationToken token)
            => Send<UserDTO>(HttpMethod.Post, "api/v2/user", null, token);

        /// <summary>
        /// When appVersion is null or empty, Url leaves the version parameter out and the request
        /// goes to plain api/v2/app.
        /// </summary>
        public Task<AppDTO> GetApp(CancellationToken token, string appVersion = null)
            => Get<AppDTO>(Url("api/v2/app", ("version", appVersion)), token);

        /// <summary>
        /// Only the request is sent; the answer is not read.
        /// </summary>
        public Task Logout(CancellationToken token)
            => Send(HttpMethod.Post, "api/v2/auth/logout", null, token);

        /// <summary>
        /// The login is sent as Email. userType goes as its enum number, since JsonSettings adds no
        /// string enum converter.
        /// </summary>
        public Task CreateAccount(CancellationToken token, string name, string secondName, string login, string password, UserType userType)
            => Send(HttpMethod.Post, "api/v2/users", new { FirstName = name, LastName = secondName, Email = login, Password = password, Type = userType }, token);

        /// <summary>
        /// The login goes as the Email property of the body; no answer is read.
        /// </summary>
        public Task RestorePassword(CancellationToken token, string login)
            => Send(HttpMethod.Post, "api/v2/auth/restore", new { Email = login }, token);

        /// <summary>
        /// Esc keeps a userId that holds '/' or '?' inside its single path segment. Url with no
        /// query parameters returns the path unchanged.
        /// </summary>
        public Task AcceptAgreement(CancellationToken token, string userId, string version)
            => Send(HttpMethod.Post, Url($"api/v2/users/{Esc(userId)}/agreement"), new { Version = version }, token);

        /// <summary>
        /// A null voipPushToken is left out of the JSON, because JsonSettings ignores nulls.
        /// </summary>
        public Task UpdatePushToken(string deviceId, string deviceType, string pushToken, string voipPushToken, CancellationToken token)
            => Send(HttpMethod.Put, "api/v2/push-tokens", new UpdatePushTokenDTO { DeviceId = deviceId, Type = deviceType, PushToken = pushToken, VoipPushToken = voipPushToken }, token);

        /// <summary>
        /// The DELETE carries its values in the query string rather than a body; any value that is
        /// null or empty is dropped from it.
        /// </summary>
        public Task DeletePushToken(string deviceId, string deviceType, string pushToken, CancellationToken token)
            => Send(HttpMethod.Delete, Url("api/v2/push-tokens", ("deviceId", deviceId), ("deviceType", deviceType), ("pushToken", pushToken)), null, token);

        /// <summary>
        /// Null properties of update are left out of the JSON body and are not sent at all; the
        /// answer is read as UserChangedDTO.
        /// </summary>
        public Task<UserChangedDTO> UpdateUser(CancellationToken token, string userId, UserUpdateDTO update)
            => Send<UserChangedDTO>(HttpMethod.Put, Url($"api/v2/users/{Esc(userId)}"), update, token);

        /// <summary>
        /// A null region makes region?.Name null, so the region parameter is dropped. userType goes
        /// as its number, so a member with the value 1 is sent as type=1.
        /// </summary>
        public Task<UserDTO[]> GetUsers(CancellationToken token, UserType userType, string filter, string sort, RegionDTO region)
            => Get<UserDTO[]>(Url("api/v2/users", ("type", userType), ("filter", filter), ("sort", sort), ("region", region?.Name)), token);

        // Directory

        public Task<RegionDTO[]> GetRegion(CancellationToken token)
            => Get<RegionDTO[]>("api/v2/regions", token);

        /// <summary>
        /// Takes no parameters, so the route is sent as it is.
        /// </summary>
        public Task<string[]> GetCities(CancellationToken token)
            => Get<string[]>("api/v2/cities", token);

        /// <summary>
        /// A nullable type with no value reaches Format as null and is dropped; otherwise the enum
        /// goes as its number.
        /// </summary>
        public Task<ClinicDTO[]> GetClinics(CancellationToken token, string city, MedOrganisationType? type)
            => Get<ClinicDTO[]>(Url("api/v2/clinics", ("city", city), ("type", type)), token);

        /// <summary>
        /// Url escapes the address text, so spaces and commas reach the server as %20 and %2C.
        /// </summary>
        public Task<GeocoderResponseDTO> GetGeocode(CancellationToken token, string address)
            => Get<GeocoderResponseDTO>(Url("api/v2/geocode", ("address", address)), token);

        /// <summary>
        /// Each of the five address parts is dropped on its own when null or empty, so a search
        /// without housing simply has no housing parameter.
        /// </summary>
        public Task<ClinicDistrictsDTO[]> GetDistricts(CancellationToken token, string region, string city, string street, string house, string housing)
            => Get<ClinicDistrictsDTO[]>(Url("api/v2/districts", ("region", region), ("city", city), ("street", street), ("house", house), ("housing", housing)), token);

        /// <summary>
        /// from and to are written in Format's date pattern, and EscapeDataString then turns their
        /// ':' into %3A and a '+' offset into %2B, so the server cannot read the plus sign as a
        /// space.
        /// </summary>
        public Task<DoctorScheduleShortDTO[]> GetDistrictsSchedule(CancellationToken token, string specializationId, string doctorId, string clinicId, DateTime from, DateTime to)
            => Get<DoctorScheduleShortDTO[]>(Url("api/v2/districts/schedule", ("specializationId", specializationId), ("doctorId", doctorId), ("clinicId", clinicId), ("from", from), ("to", to)), token);

        // Chats

        public Task<ChatDTO[]> GetChats(CancellationToken token, RegionDTO region)
            => Get<ChatDTO[]>(Url("api/v2/chats", ("region", region?.Name)), token);

        /// <summary>
        /// The chat id is escaped into the path; instanceId is added only when it has a value.
        /// </summary>
        public Task<ChatDTO> GetChat(CancellationToken token, string chatId, string instanceId)
            => Get<ChatDTO>(Url($"api/v2/chats/{Esc(chatId)}", ("instanceId", instanceId)), token);

        /// <summary>
        /// Specialization and Mcod are left out of the body when null, so a chat can be created
        /// from its type alone.
        /// </summary>
        public Task<ChatDTO> CreateChat(CancellationToken token, ChatType type, string specialization = null, string mcod = null)
            => Send<ChatDTO>(HttpMethod.Post, "api/v2/chats", new { Type = type, Specialization = specialization, Mcod = mcod }, token);

        /// <summary>
        /// count and skip default to -1, which Format turns into null, so neither is sent unless
        /// given. instanceIds go as one comma-joined value: ["a", null, "b"] becomes
        /// instanceIds=a%2Cb.
        /// </summary>
        public Task<ChatMessageDTO[]> GetChatMessages(CancellationToken token, string chatId, int count = -1, int skip = -1, MessagesFilter filter = null, string[] instanceIds = null)
            => Get<ChatMessageDTO[]>(Url($"api/v2/chats/{Esc(chatId)}/messages", ("count", count), ("skip", skip), ("filter", filter?.ToString()), ("instanceIds", instanceIds)), token);

        /// <summary>
        /// The message goes in the body and the instance ids in the query string.
        /// </summary>
        public Task<ChatMessageDTO> SendChatMessage(CancellationToken token, string chatId, SendMessageDTO message, string[] instanceIds)
            => Send<ChatMessageDTO>(HttpMethod.Post, Url($"api/v2/chats/{Esc(chatId)}/messages", ("instanceIds", instanceIds)), message, token);

        /// <summary>
        /// AttachmentInfo is serialized to JSON as it stands, with its null properties left out.
        /// </summary>
        public Task<ChatMessageDTO> SendAttachment(CancellationToken token, string chatId, AttachmentInfo attachment, string[] instanceIds)
            => Send<ChatMessageDTO>(HttpMethod.Post, Url($"api/v2/chats/{Esc(chatId)}/attachments", ("instanceIds", instanceIds)), attachment, token);

        public async Task<byte[]> GetAttachment(CancellationToken token, string chatId, string attachmentId)
        {
            // Both ids are escaped into the path, and no query string is added.
            var res = await Send(HttpMethod.Get, $"api/v2/chats/{Esc(chatId)}/attachments/{Esc(attachmentId)}", null, token);
            // The body is read as raw bytes instead of being parsed as JSON, so Read is not used
            // here.
            return await res.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// With FormValueDTO's property names, the body looks like {"Form":{"Values":[...]}}.
        /// </summary>
        public Task UpdateChatForm(CancellationToken token, string chatId, FormValueDTO value, string[] instanceIds)
            => Send(HttpMethod.Put, Url($"api/v2/chats/{Esc(chatId)}/form", ("instanceIds", instanceIds)), value, token);

        /// <summary>
        /// The same body as UpdateChatForm, sent to a single message's form path instead of the
        /// chat's.
        /// </summary>
        public Task UpdateMessageForm(CancellationToken token, string chatId, string messageId, FormValueDTO value, string[] instanceIds)
            => Send(HttpMethod.Put, Url($"api/v2/chats/{Esc(chatId)}/messages/{Esc(messageId)}/form", ("instanceIds", instanceIds)), value, token);

        /// <summary>
        /// This overload passes a full conference URL as an escaped query value.
        /// </summary>
        public Task<TrueConfUrlDTO> GetTrueConfUrl(CancellationToken token, string confUrl)
            => Get<TrueConfUrlDTO>(Url("api/v2/trueconf", ("confUrl", confUrl)), token);

        /// <summary>
        /// This overload builds the route from the chat and conference ids only. It has no query,
        /// so it skips Url.
        /// </summary>
        public Task<TrueConfUrlDTO> GetTrueConfUrl(CancellationToken token, string chatId, string conferenceId)
            => Get<TrueConfUrlDTO>($"api/v2/chats/{Esc(chatId)}/conferences/{Esc(conferenceId)}/trueconf", token);

        // Services

        public Task<MedServiceDTO[]> GetServices(CancellationToken token, RegionDTO region = null, int count = -1, int skip = -1)
            => Get<MedServiceDTO[]>(Url("api/v2/services", ("region", region?.Name), ("count", count), ("skip", skip)), token);

        /// <summary>
        /// The service id is escaped into the path; the request has no body and its answer is not
        /// read.
        /// </summary>
        public Task DeleteServices(CancellationToken token, string serviceId)
            => Send(HttpMethod.Delete, $"api/v2/services/{Esc(serviceId)}", null, token);

        /// <summary>
        /// A null region drops the parameter, and the request goes to plain
        /// api/v2/services/available.
        /// </summary>
        public Task<AvailableMedServicesDTO[]> GetAvailableServices(CancellationToken token, RegionDTO region)
            => Get<AvailableMedServicesDTO[]>(Url("api/v2/services/available", ("region", region?.Name)), token);

        /// <summary>
        /// Takes no parameters; the answer is parsed as an array of costs.
        /// </summary>
        public Task<ServiceCostDTO[]> GetCost(CancellationToken token)
            => Get<ServiceCostDTO[]>("api/v2/services/costs", token);

        /// <summary>
        /// Takes no parameters; the answer is parsed as an array of insurances.
        /// </summary>
        public Task<InsuranceDTO[]> GetInsurances(CancellationToken token)
            => Get<InsuranceDTO[]>("api/v2/insurances", token);

        // Booking: every call carries the flow's sessionId

        public Task<ClinicDTO[]> GetAppointmentClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string userId, string insuranceId)
            => Get<ClinicDTO[]>(Url("api/v2/booking/appointment/clinics", ("sessionId", sessionId), ("payMethod", payMethod), ("userId", userId), ("insuranceId", insuranceId)), token);

        /// <summary>
        /// Unlike the appointment clinics call, this one sends no userId; payMethod goes as its
        /// enum number.
        /// </summary>
        public Task<ClinicDTO[]> GetGarvizaClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string insuranceId)
            => Get<ClinicDTO[]>(Url("api/v2/booking/consultation/clinics", ("sessionId", sessionId), ("payMethod", payMethod), ("insuranceId", insuranceId)), token);

        /// <summary>
        /// Like the appointment clinics call, but it sends no insuranceId.
        /// </summary>
        public Task<ClinicDTO[]> GetWaitlistClinics(CancellationToken token, string sessionId, PayMethodType payMethod, string userId)
            => Get<ClinicDTO[]>(Url("api/v2/booking/waitlist/clinics", ("sessionId", sessionId), ("payMethod", payMethod), ("userId", userId)), token);

        /// <summary>
        /// consultationType goes as its enum number; instanceId is dropped when null or empty.
        /// </summary>
        public Task<SpecializationDTO[]> GetAppointmentSpecializations(CancellationToken token, string sessionId, string clinicId, GarvizaConsultationType consultationType, string instanceId)
            => Get<SpecializationDTO[]>(Url("api/v2/booking/appointment/specializations", ("sessionId", sessionId), ("clinicId", clinicId), ("consultationType", consultationType), ("instanceId", instanceId)), token);

        /// <summary>
        /// Takes the same query as GetAppointmentSpecializations, sent to the consultation types
        /// route.
        /// </summary>
        public Task<ConsultationGarvizaDTO[]> GetGarvizaConsultations(CancellationToken token, string sessionId, string clinicId, GarvizaConsultationType consultationType, string instanceId)
            => Get<ConsultationGarvizaDTO[]>(Url("api/v2/booking/consultation/types", ("sessionId", sessionId), ("clinicId", clinicId), ("consultationType", consultationType), ("instanceId", instanceId)), token);

        /// <summary>
        /// Only the session and the clinic are sent; the answer lists the positions available for
        /// the waiting list.
        /// </summary>
        public Task<DoctorPositionDTO[]> GetWaitlistPositions(CancellationToken token, string sessionId, string clinicId)
            => Get<DoctorPositionDTO[]>(Url("api/v2/booking/waitlist/positions", ("sessionId", sessionId), ("clinicId", clinicId)), token);

        /// <summary>
        /// clinicId and instanceId may be empty, in which case they are left out of the query.
        /// </summary>
        public Task<DoctorDTO[]> GetAppointmentDoctors(CancellationToken token, string sessionId, string specializationId, string instanceId, string clinicId)
            => Get<DoctorDTO[]>(Url("api/v2/booking/appointment/doctors", ("sessionId", sessionId), ("specializationId", specializationId), ("instanceId", instanceId), ("clinicId", clinicId)), token);

        /// <summary>
        /// Only the session and the specialization narrow the consultation doctors.
        /// </summary>
        public Task<DoctorDTO[]> GetGarvizaDoctors(CancellationToken token, string sessionId, string specializationId)
            => Get<DoctorDTO[]>(Url("api/v2/booking/consultation/doctors", ("sessionId", sessionId), ("specializationId", specializationId)), token);

        /// <summary>
        /// Only the session and the specialization narrow the waiting-list doctors.
        /// </summary>
        public Task<DoctorDTO[]> GetWaitlistDoctors(CancellationToken token, string sessionId, string specializationId)
            => Get<DoctorDTO[]>(Url("api/v2/booking/waitlist/doctors", ("sessionId", sessionId), ("specializationId", specializationId)), token);

        /// <summary>
        /// The date range goes through Format's date pattern, as in every schedule call.
        /// </summary>
        public Task<DoctorScheduleShortDTO[]> GetAppointmentSchedule(CancellationToken token, string sessionId, string doctorId, DateTime from, DateTime to)
            => Get<DoctorScheduleShortDTO[]>(Url("api/v2/booking/appointment/schedule", ("sessionId", sessionId), ("doctorId", doctorId), ("from", from), ("to", to)), token);

        /// <summary>
        /// Takes the same query shape as GetAppointmentSchedule, sent to the consultation schedule
        /// route.
        /// </summary>
        public Task<DoctorScheduleShortDTO[]> GetGarvizaSchedule(CancellationToken token, string sessionId, string doctorId, DateTime from, DateTime to)
            => Get<DoctorScheduleShortDTO[]>(Url("api/v2/booking/consultation/schedule", ("sessionId", sessionId), ("doctorId", doctorId), ("from", from), ("to", to)), token);

        /// <summary>
        /// Unlike the other schedule calls, this one also needs the clinic and the examination
        /// service.
        /// </summary>
        public Task<DoctorScheduleShortDTO[]> GetExaminationSchedule(CancellationToken token, string sessionId, string clinicId, string doctorId, string serviceId, DateTime from, DateTime to)
            => Get<DoctorScheduleShortDTO[]>(Url("api/v2/booking/examination/schedule", ("sessionId", sessionId), ("clinicId", clinicId), ("doctorId", doctorId), ("serviceId", serviceId), ("from", from), ("to", to)), token);

        /// <summary>
        /// The sessionId goes in the query and the request in the body; the answer names the
        /// doctor.
        /// </summary>
        public Task<DoctorRequestInitDTO> PostDoctorRequestInit(CancellationToken token, string sessionId, PosibleAppointmentRequestDTO request)
            => Send<DoctorRequestInitDTO>(HttpMethod.Post, Url("api/v2/booking/doctor-request/init", ("sessionId", sessionId)), request, token);

        /// <summary>
        /// Takes no date range, unlike the other schedule calls.
        /// </summary>
        public Task<DoctorScheduleShortDTO[]> GetDoctorRequestShedule(CancellationToken token, string sessionId, string doctorId)
            => Get<DoctorScheduleShortDTO[]>(Url("api/v2/booking/doctor-request/schedule", ("sessionId", sessionId), ("doctorId", doctorId)), token);

        /// <summary>
        /// The chosen slot goes in the body; the answer is read as MedServiceDTO.
        /// </summary>
        public Task<MedServiceDTO> PostDoctorRequest(CancellationToken token, string sessionId, SlotIdDTO slot)
            => Send<MedServiceDTO>(HttpMethod.Post, Url("api/v2/booking/doctor-request", ("sessionId", sessionId)), slot, token);

        /// <summary>
        /// The patient's whole UserDTO is the body, without its null properties; no answer is read.
        /// </summary>
        public Task InitExamination(CancellationToken token, string sessionId, UserDTO patient, string instanceId)
            => Send(HttpMethod.Post, Url("api/v2/booking/examination/init", ("sessionId", sessionId), ("instanceId", instanceId)), patient, token);

        /// <summary>
        /// Only the session and the instance pick the services.
        /// </summary>
        public Task<ExaminationServicesDTO> GetExaminationServices(CancellationToken token, string sessionId, string instanceId)
            => Get<ExaminationServicesDTO>(Url("api/v2/booking/examination/services", ("sessionId", sessionId), ("instanceId", instanceId)), token);

        /// <summary>
        /// Every argument goes in the query string and body is null, so Send attaches no Content.
        /// </summary>
        public Task<MedServiceDTO> CreateAppointment(CancellationToken token, string sessionId, string scheduleId, string userId)
            => Send<MedServiceDTO>(HttpMethod.Post, Url("api/v2/booking/appointment", ("sessionId", sessionId), ("scheduleId", scheduleId), ("userId", userId)), null, token);

        /// <summary>
        /// Takes the same query-only POST as CreateAppointment, sent to the consultation route.
        /// </summary>
        public Task<MedServiceDTO> CreateGarvizaConsultation(CancellationToken token, string sessionId, string scheduleId, string userId)
            => Send<MedServiceDTO>(HttpMethod.Post, Url("api/v2/booking/consultation", ("sessionId", sessionId), ("scheduleId", scheduleId), ("userId", userId)), null, token);

        /// <summary>
        /// scheduleDate is sent as a query value in Format's date pattern, not in a body.
        /// </summary>
        public Task<MedServiceDTO> CreateExamination(CancellationToken token, string sessionId, string clinicId, string doctorId, string serviceId, string scheduleId, DateTime scheduleDate)
            => Send<MedServiceDTO>(HttpMethod.Post, Url("api/v2/booking/examination", ("sessionId", sessionId), ("clinicId", clinicId), ("doctorId", doctorId), ("serviceId", serviceId), ("scheduleId", scheduleId), ("scheduleDate", scheduleDate)), null, token);

        /// <summary>
        /// The session and the user go in the query; the waiting-list details go as the JSON body.
        /// </summary>
        public Task<MedServiceDTO> CreateWaitlist(CancellationToken token, string sessionId, CreateWaitlistDTO waitlist, string userId)
            => Send<MedServiceDTO>(HttpMethod.Post, Url("api/v2/booking/waitlist", ("sessionId", sessionId), ("userId", userId)), waitlist, token);

        // Requests

        private static Task<T> Get<T>(string uri, CancellationToken token)
            => Send<T>(HttpMethod.Get, uri, null, token);

        /// <summary>
        /// Sends the request, then parses the whole buffered body as T.
        /// </summary>
        private static async Task<T> Send<T>(HttpMethod method, string uri, object body, CancellationToken token)
            => await Read<T>(await Send(method, uri, body, token));

        /// <summary>
        /// The one path every request takes. No status code is examined here; whatever response
        /// comes back is handed to the caller.
        /// </summary>
        private static Task<HttpResponseMessage> Send(HttpMethod method, string uri, object body, CancellationToken token)
        {
            // The builder takes a relative route, which the HTTP service resolves against its base
            // address, so uri must not include a host.
            var builder = Http.Build(uri, UriKind.Relative);
            // Setting the method on the message lets one builder serve GET, POST, PUT and DELETE.
            builder.Message.Method = method;
            // A call without a body gets no Content at all, so GET and DELETE carry no JSON and no
            // content type.
            if (body != null)
                builder.Message.Content = new StringContent(JsonConvert.SerializeObject(body, JsonSettings), Encoding.UTF8, "application/json");
            // ResponseContentRead asks for the body to be read fully before the response is handed
            // on, so Read and ReadAsByteArrayAsync then work on content already received.
            return builder.Send(HttpCompletionOption.ResponseContentRead, token).Continue(x => x);
        }

        /// <summary>
        /// An empty body or the text null gives default(T), which is null for every DTO and array
        /// type used here.
        /// </summary>
        private static async Task<T> Read<T>(HttpResponseMessage res)
            => JsonConvert.DeserializeObject<T>(await res.Content.ReadAsStringAsync(), JsonSettings);

        /// <summary>
        /// The Cookie header for the cookies the response sets ("connect.sid=...").
        /// </summary>
        private static string CookieHeader(HttpResponseMessage res)
        {
            // TryGetValues returns false when no Set-Cookie header came back, and the empty
            // sequence then yields an empty string.
            var cookies = res.Headers.TryGetValues("Set-Cookie", out var values) ? values : Enumerable.Empty<string>();
            // Keeps only each cookie's name=value before its first ';', dropping attributes such
            // as Path and Expires.
            return string.Join("; ", cookies.Select(x => x.Split(';')[0].Trim()));
        }

        /// <summary>
        /// A null value is escaped as an empty string instead of throwing, which leaves an empty
        /// path segment.
        /// </summary>
        private static string Esc(string value)
            => Uri.EscapeDataString(value ?? "");

        /// <summary>
        /// Adds the query parameters that have a value; a negative number, a null or an empty
        /// string is left out, an enum goes as its number and an array is joined with commas.
        /// </summary>
        private static string Url(string path, params (string Name, object Value)[] query)
        {
            // Each value is formatted first, and pairs whose text is null or empty are dropped:
            // ("count", -1) and ("filter", null) both vanish.
            var parts = query.Select(x => (x.Name, Value: Format(x.Value))).Where(x => !string.IsNullOrEmpty(x.Value));
            // Only the values are escaped. The names, all literals at the call sites, are written
            // as they are.
            var queryString = string.Join("&", parts.Select(x => x.Name + "=" + Uri.EscapeDataString(x.Value)));
            // When every value was dropped, the path comes back with no trailing '?'.
            return queryString.Length == 0 ? path : path + "?" + queryString;
        }

        /// <summary>
        /// Turns one query value into text, or into null to mark it as absent; a boxed nullable
        /// enum arrives as the plain enum, or as null when it has no value.
        /// </summary>
        private static string Format(object value)
        {
            switch (value)
            {
                // A missing value becomes null, so Url leaves the parameter out.
                case null:
                    return null;
                case int number:
                    // Negative ints mean not set, so the -1 defaults of the count and skip
                    // parameters send nothing. Zero is kept as "0".
                    return number < 0 ? null : number.ToString(CultureInfo.InvariantCulture);
                case Enum member:
                    // "D" writes the underlying number, matching how JsonSettings writes enums in
                    // bodies: the third member of a default-numbered enum goes as "2".
                    return member.ToString("D");
                case DateTime date:
                    // Milliseconds and K keep the full value. A Local time gets its UTC offset, a
                    // Utc time a trailing Z, and an Unspecified one no suffix.
                    return date.ToString("yyyy-MM-ddTHH:mm:ss.fffK", CultureInfo.InvariantCulture);
                case string[] values:
                    // Null and empty ids are skipped before joining; if none remain, the result is
                    // empty and Url drops the parameter.
                    return string.Join(",", values.Where(x => !string.IsNullOrEmpty(x)));
                default:
                    // Every other type uses its own ToString; a string passes through unchanged.
                    return value.ToString();
            }
        }
    }
}
