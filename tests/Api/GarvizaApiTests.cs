/*
 * Integration tests that run IGarvizaApi against a local portal server started by the class
 * fixture. All tests share one fixture, so they share its HTTP client, its Cookie header and its
 * base address. Most tests first call SignIn, which resets that header to a fresh session. Tests
 * that need no session, or a bad one, set the header themselves. The expiry test points the shared
 * client at a second portal and puts the address back in finally, so later tests reach the shared
 * portal again.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Cookies.Core;
using Garviza.Api;
using SolmeTix.Http;
using Xunit;

namespace Garviza.Tests
{
    public class GarvizaApiTests : IClassFixture<PortalFixture>
    {
        /// <summary>
        /// A short name for the token passed to every API call. No test here cancels a call.
        /// </summary>
        private static readonly CancellationToken None = CancellationToken.None;
        private readonly PortalFixture _portal;

        public GarvizaApiTests(PortalFixture portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Read from the fixture on each use, which resolves the API from the composition the
        /// fixture registered.
        /// </summary>
        private IGarvizaApi Api => _portal.Api;

        [Fact]
        public async Task SignInGivesTheSessionCookieOfTheUserWhoseChangesAreKept()
        {
            // SignIn installs the returned header on the shared client, so PostUser and UpdateUser
            // both run as the seeded patient.
            var cookie = await _portal.SignIn();
            var user = await Api.PostUser(None);
            var changed = await Api.UpdateUser(None, user.Id, new UserUpdateDTO { Phone = "+79990000001" });

            Assert.StartsWith("connect.sid=", cookie);
            Assert.Equal(PortalFixture.Email, user.Email);
            Assert.Equal(2, user.Children.Length);
            Assert.Equal("+79990000001", changed.Phone);
            // Reading the user again through PostUser shows the portal kept the new phone, rather
            // than only echoing it in the update's answer.
            Assert.Equal("+79990000001", (await Api.PostUser(None)).Phone);
        }

        [Fact]
        public async Task ASentMessageIsTheChatsNewest()
        {
            await _portal.SignIn();
            var sent = await Api.SendChatMessage(None, "chat-1", new SendMessageDTO { Message = "Температура спала" }, null);

            // A count of 1 asks for the newest message only. The filter then asks for messages
            // with ids less than the sent one. The sent message must be missing from that list,
            // and the chat must still have earlier history.
            var newest = await Api.GetChatMessages(None, "chat-1", 1);
            var older = await Api.GetChatMessages(None, "chat-1", filter: new MessagesFilter().AddId(sent.Id, Relation.LessThan));

            Assert.Equal(sent.Id, newest.Single().Id);
            Assert.Equal("Температура спала", newest.Single().Message);
            Assert.DoesNotContain(older, x => x.Id == sent.Id);
            Assert.NotEmpty(older);
        }

        [Fact]
        public async Task ABookingMakesAServiceAndCancellingRemovesIt()
        {
            var user = await SignedInUser();
            // A fresh GUID serves as the booking session id. Every appointment step below passes
            // the same one. The expiry test shows that such a session ends after the portal's
            // configured lifetime.
            var session = Guid.NewGuid().ToString();
            var clinic = (await Api.GetAppointmentClinics(None, session, PayMethodType.OMS, user.Id, null)).First(x => x.Id == "clinic-1");
            var cardiology = (await Api.GetAppointmentSpecializations(None, session, clinic.Id, GarvizaConsultationType.PRIMARY, null)).Single(x => x.Name == "Кардиолог");
            var doctor = (await Api.GetAppointmentDoctors(None, session, cardiology.Id, null, null)).Single();
            // The schedule is asked for a window from now to 30 days ahead, and the first slot
            // offered is booked.
            var slot = (await Api.GetAppointmentSchedule(None, session, doctor.Id, DateTime.Now, DateTime.Now.AddDays(30))).First();

            var service = await Api.CreateAppointment(None, session, slot.Id, user.Id);

            Assert.Equal(slot.ScheduleDate, service.ScheduleDate);
            Assert.Equal(doctor.Id, service.Doctor.Id);
            Assert.Contains(await Api.GetServices(None), x => x.Id == service.Id);
            // Once booked, the slot is no longer offered in the same window.
            Assert.DoesNotContain(await Api.GetAppointmentSchedule(None, session, doctor.Id, DateTime.Now, DateTime.Now.AddDays(30)), x => x.Id == slot.Id);

            // Cancelling the service is also the cleanup. It leaves the seeded services as they
            // were for later tests.
            await Api.DeleteServices(None, service.Id);

            Assert.DoesNotContain(await Api.GetServices(None), x => x.Id == service.Id);
        }

        [Fact]
        public async Task TheDirectoryAnswersByCityAndType()
        {
            var regions = await Api.GetRegion(None);
            // Each call filters on one criterion and passes null for the other. The first filters
            // by city only, the second by organisation type only.
            var inKhimki = await Api.GetClinics(None, "Химки", null);
            var dentistries = await Api.GetClinics(None, null, MedOrganisationType.DENTISTRY);

            Assert.Contains(regions, x => x.Cities.Contains("Химки"));
            Assert.Contains("Химки", inKhimki.Single().Address);
            Assert.Equal("Стоматология «Улыбка»", dentistries.Single().Name);
        }

        [Fact]
        public async Task ABadPasswordOrNoSessionIsUnauthorized()
        {
            // With no Cookie header, the sign-in with a wrong password and the chats call both go
            // without any session.
            _portal.UseCookie(null);

            var badPassword = await Assert.ThrowsAsync<HttpException>(() => Api.PostPatientAuth(None, PortalFixture.Email, "wrong"));
            var noSession = await Assert.ThrowsAsync<HttpException>(() => Api.GetChats(None, null));
            // A session id the portal never issued must also be refused, with 401 rather than 404.
            _portal.UseCookie("connect.sid=unknown");
            var unknownSession = await Assert.ThrowsAsync<HttpException>(() => Api.PostUser(None));

            Assert.Equal(HttpStatusCode.Unauthorized, badPassword.ResponceMessage.StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, noSession.ResponceMessage.StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, unknownSession.ResponceMessage.StatusCode);
        }

        [Fact]
        public async Task AnUnknownIdIsNotFound()
        {
            await _portal.SignIn();

            // The session is valid here, so an unknown chat id gives 404 instead of 401.
            var ex = await Assert.ThrowsAsync<HttpException>(() => Api.GetChat(None, "no-such-chat", null));

            Assert.Equal(HttpStatusCode.NotFound, ex.ResponceMessage.StatusCode);
        }

        [Fact]
        public async Task ABookingSessionExpiresWithForbidden()
        {
            // A second portal whose booking sessions last one second. The shared client is pointed
            // at it, so the sign-in below also happens on it.
            using (var shortSessions = new Portal(bookingSessionSeconds: 1))
            {
                _portal.Http.Client.BaseAddress = shortSessions.BaseUrl;
                try
                {
                    await _portal.SignIn();
                    var session = Guid.NewGuid().ToString();
                    // The first call opens the booking session. The 1.5 s delay outlasts its 1 s
                    // lifetime, so the same call with the same id must fail with 403 and a body
                    // that contains "Session expired".
                    await Api.GetAppointmentClinics(None, session, PayMethodType.OMS, null, null);
                    await Task.Delay(1500);

                    var ex = await Assert.ThrowsAsync<HttpException>(() => Api.GetAppointmentClinics(None, session, PayMethodType.OMS, null, null));

                    Assert.Equal(HttpStatusCode.Forbidden, ex.ResponceMessage.StatusCode);
                    Assert.Contains("Session expired", await ex.ResponceMessage.Content.ReadAsStringAsync());
                }
                finally
                {
                    // Restoring the shared portal's address keeps the other tests working even
                    // when an assertion above fails.
                    _portal.Http.Client.BaseAddress = _portal.Portal.BaseUrl;
                }
            }
        }

        [Fact]
        public async Task AMessageReachesTheTrackerThatJoinedTheChatsRoom()
        {
            var cookie = await _portal.SignIn();
            var tracker = new GarvizaApiSocketTracker();
            // Continuations run asynchronously, so the test code after an await does not run
            // inline on the thread that raises the tracker's events.
            var joined = new TaskCompletionSource<ChatNotificationStateDTO>(TaskCreationOptions.RunContinuationsAsynchronously);
            var created = new TaskCompletionSource<ChatMessageCreatedDTO>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Only the update for chat-2 completes the task. Updates about other chats are
            // ignored.
            tracker.ChatNotificationCountUpdated += x => { if (x.Id == "chat-2") joined.TrySetResult(x); };
            tracker.MessageCreated += x => created.TrySetResult(x);
            try
            {
                // The header is split into a cookie dictionary. The fixture's socket service takes
                // connect.sid from it and sends it in the query string.
                tracker.StartTracking(_portal.Portal.BaseUrl, CookieHelper.ExtractCookies(cookie));
                tracker.JoinRoom("chat-2");
                // Joining marks the chat read, which is how the test knows the room is joined.
                Assert.Equal(0, (await joined.Task.WaitAsync(TimeSpan.FromSeconds(10))).NotificationCount);

                var sent = await Api.SendChatMessage(None, "chat-2", new SendMessageDTO { Message = "Да, приду" }, null);
                // WaitAsync turns an event that never comes into a TimeoutException after 10 s,
                // instead of a test that hangs.
                var message = await created.Task.WaitAsync(TimeSpan.FromSeconds(10));

                Assert.Equal("chat-2", message.ChatId);
                Assert.Equal(sent.Id, message.Body.Id);
                Assert.Equal("Да, приду", message.Body.Message);
            }
            finally
            {
                // Stopping in finally closes the socket even when a wait above timed out.
                tracker.StopTracking();
            }
        }

        /// <summary>
        /// Signs in and returns the seeded patient as the portal reports it.
        /// </summary>
        private async Task<UserDTO> SignedInUser()
        {
            await _portal.SignIn();
            return await Api.PostUser(None);
        }
    }
}
