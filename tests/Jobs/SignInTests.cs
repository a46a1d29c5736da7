/*
 * End-to-end tests of the app's start, update prompt, region choice, sign-in by each route,
 * registration, password restore, server address editor, terms of use and sign-out. Each test
 * first calls Settled, so the start's own checks have reached the region page before the test
 * forces the state it needs through CoreContext's key-value store or a ClearStack navigation.
 * Helpers talk to the portal with HttpClients of their own. PortalSession signs in and returns the
 * cookie, EndPortalSession logs out the app's stored cookie, and PostUser and PortalUser post to
 * the user endpoint for its status or body. WithPortal and the https test start a second portal
 * process and point Features.BaseURL and the HTTP client at it, then restore the first portal in
 * finally, as the tests that change the saved region also do.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    public class StartAndSignInTests
    {
        [Fact]
        public void TheStartAsksForTheRegionThenRestoresTheSavedSession()
        {
            Settled();
            App.SignedOut();
            // With no saved region the start shows region selection before anything else.
            CoreContext.KeyValueStore["CurrentRegion"] = null;
            // A session saved by an earlier run: the portal's cookie for the seeded patient.
            CoreContext.KeyValueStore["CookieHeader"] = PortalSession(App.Email, App.Password);

            // Showing the main page with a cleared stack repeats the app's start.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ClearStack));
            var regions = App.Page<RegionSelectionPageVM>();
            // Choose is pressed only once a region has been preselected.
            Assert.True(StartedApp.WaitFor(() => regions.Regions.SelectedItem != null));
            App.Press(regions.ChooseButton);
            var cities = App.Page<CitySelectionPageVM>();
            // The city page's default city is accepted as it stands.
            App.Press(cities.ChooseButton);

            App.Page<TabsPageVM>();
            // The patient's name comes from the session restored from the saved cookie; no sign-in
            // step ran.
            Assert.Equal("Иванов", CoreContext.SessionService.Data.LastName);
            // The saved region is stored as JSON and read back into a RegionDTO.
            Assert.Equal("Московская область", CoreContext.KeyValueStore["CurrentRegion"].OfJson<RegionDTO>().Name);
        }

        [Fact]
        public void BackOnTheRegionPromptGoesOnToTheRestoredSessionsTabsAsTheRoot()
        {
            Settled();
            App.SignedOut();
            // Kept so the finally block can put back the region the other tests rely on.
            var region = CoreContext.KeyValueStore["CurrentRegion"];
            CoreContext.KeyValueStore["CurrentRegion"] = null;
            CoreContext.KeyValueStore["CookieHeader"] = PortalSession(App.Email, App.Password);
            try
            {
                App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ClearStack));
                App.Page<RegionSelectionPageVM>();
                // Back on the region prompt skips the choice and still goes on to the restored
                // session's tabs.
                App.Back();
                App.Page<TabsPageVM>();
                // No MainPageVM is left in the navigation, so the tabs are the root and Back
                // cannot return to the start.
                Assert.Null(App.Run(() => CoreContext.GlobalNavigationManager.FindView<MainPageVM>()));
            }
            finally
            {
                CoreContext.KeyValueStore["CurrentRegion"] = region;
            }
        }

        [Fact]
        public void AnUpdateTheAppMayNotSkipHidesTheSkipButton()
        {
            Settled();
            App.SignedOut();
            // A minimum version equal to the latest marks the update as required.
            WithPortal("9.0.0", "9.0.0", () =>
            {
                var update = App.Page<UpdateApplicationPageVM>();
                Assert.False(update.SkipUpdate.Exists);
                App.Press(update.UpdateApp);
                // OutsideIntents collects the intents the app sends out; one must open a market
                // details link.
                Assert.Contains(Android.Content.Context.OutsideIntents, x => x.Data?.ToString()?.StartsWith("market://details?id=") == true);
            });
        }

        [Fact]
        public void AnOptionalUpdateCanBeSkipped()
        {
            Settled();
            App.SignedOut();
            // A saved region means that after skipping the update the start does not ask for the
            // region again.
            CoreContext.KeyValueStore["CurrentRegion"] = new RegionDTO { Name = "Тверская область", Cities = new[] { "Тверь" } }.AsJson();
            // The minimum version is set lower than the latest, which makes the update optional.
            WithPortal("2.0.0", "9.0.0", () =>
            {
                var update = App.Page<UpdateApplicationPageVM>();
                Assert.Equal("Доступна новая версия", update.Title.Text);
                Assert.True(update.SkipUpdate.Exists);
                App.Press(update.SkipUpdate);
                // The region is saved and no session: the main page with its sign-in buttons stays.
                App.Page<MainPageVM>();
                // No cookie is saved, so skipping leaves the user signed out.
                Assert.False(CoreContext.SessionService.IsAutentificated);
            });
        }

        [Fact]
        public void SignInThroughEsiaShowsTheTabs()
        {
            Settled();
            var main = App.SignedOut();
            Assert.Equal("Войти через Госуслуги", main.Login.Text);
            // Against the test portal this button signs in without further input and leads
            // straight to the tabs.
            App.Press(main.Login);

            App.Page<TabsPageVM>();
            Assert.Equal("Иванов", CoreContext.SessionService.Data.LastName);
            // A signed-in session turns on the socket tracker.
            Assert.True(CoreContext.ApiSocketTracker.IsEnabled);
        }

        [Fact]
        public void AGuestSkipsSignInAndIsOfferedItOnTheTabs()
        {
            Settled();
            var main = App.SignedOut();
            App.Press(main.SkipLogin);

            // The tabs shown for the guest: the sign-in offers instead of the sign-out.
            Assert.True(StartedApp.WaitFor(() => CoreContext.GlobalNavigationManager.CurrentPageVM is TabsPageVM tabs
                && ((ConsultationsPageVM)tabs.Pages.DataSource[0]).Authorization.Exists
                && ((ProfilePageVM)tabs.Pages.DataSource[2]).LoginCommand.Exists
                && !((ProfilePageVM)tabs.Pages.DataSource[2]).LogoutCommand.Exists));
            // The guest's tabs come without a session.
            Assert.False(CoreContext.SessionService.IsAutentificated);
        }

        [Fact]
        public void SignInByEmailChecksTheFieldsAndThePassword()
        {
            Settled();
            App.SignedOut();
            // The email sign-in page is opened directly, with the stack cleared.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.ClearStack));
            var login = App.Page<EmailLoginPageVM>();

            // Each press stops at the first failing check, in order: empty email, empty password,
            // then the portal's rejection of a wrong password.
            App.Press(login.MakeLogin);
            App.Dialog("Поле e-mail не заполнено", DialogButtonType.Positive);
            App.Type(login.Login, App.Email);
            App.Press(login.MakeLogin);
            App.Dialog("Поле с паролем не заполнено", DialogButtonType.Positive);
            App.Type(login.Password, "wrong");
            App.Press(login.MakeLogin);
            App.Dialog("Неверный логин или пароль", DialogButtonType.Positive);

            App.Type(login.Password, App.Password);
            App.Press(login.MakeLogin);
            // A correct password leads to the tabs and sets the session's email.
            App.Page<TabsPageVM>();
            Assert.Equal(App.Email, CoreContext.SessionService.Data.Email);
        }

        [Fact]
        public void RegistrationChecksItsFieldsAndCreatesAnAccountToSignInWith()
        {
            Settled();
            App.SignedOut();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.ClearStack));
            App.Press(App.Page<EmailLoginPageVM>().CreateNewAccount);
            var form = App.Page<CreateAccountPageVM>();
            // A fresh address on each run, so the portal has no account with it yet.
            var email = $"new{Guid.NewGuid():N}@example.org";
            // Each entry pairs a field with its valid value and the error expected while it is
            // still empty; the repeated password deliberately differs from the password.
            var fields = new (TextEditorFrame Field, string Value, string Error)[]
            {
                (form.Name, "Пётр", "Поле с именем на заполнено"),
                (form.SecondName, "Петров", "Поле с фамилией на заполнено"),
                (form.Login, email, "Поле с почтовым адресом на заполнено"),
                (form.Password, "secret1", "Поле с паролем на заполнено"),
                (form.RepeatedPassword, "secret2", "Поле с повтором пароля на заполнено"),
            };
            // The form is submitted before each field is filled, so the errors must come in the
            // order of this array.
            foreach (var field in fields)
            {
                App.Press(form.CreateAccount);
                App.Dialog(field.Error, DialogButtonType.Positive);
                App.Type(field.Field, field.Value);
            }
            // With all fields filled, only the differing passwords remain to be reported.
            App.Press(form.CreateAccount);
            App.Dialog("Пароли не совпадают", DialogButtonType.Positive);

            App.Type(form.RepeatedPassword, "secret1");
            App.Press(form.CreateAccount);
            // After the success toast the app returns to the email sign-in page, where the new
            // account is used.
            App.Toast("Учетная запись создана успешно");
            var login = App.Page<EmailLoginPageVM>();

            App.Type(login.Login, email);
            App.Type(login.Password, "secret1");
            App.Press(login.MakeLogin);
            App.Page<TabsPageVM>();
            Assert.Equal("Петров", CoreContext.SessionService.Data.LastName);
            // Signs out so the new account's session does not carry into later tests.
            App.SignedOut();
        }

        [Fact]
        public void RegistrationAndPasswordRestoreShowThePortalsErrorText()
        {
            Settled();
            App.SignedOut();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<CreateAccountPageVM>(NavParams.ClearStack));
            var form = App.Page<CreateAccountPageVM>();
            // Every field gets the seeded email, so the passwords match and local checks pass;
            // only the portal rejects the address as already taken.
            foreach (var field in new[] { form.Name, form.SecondName, form.Login, form.Password, form.RepeatedPassword })
                App.Type(field, App.Email);
            App.Press(form.CreateAccount);
            App.Dialog("Пользователь с таким e-mail уже зарегистрирован", DialogButtonType.Positive);

            // The restore page opened directly with an unknown address shows the portal's error
            // text.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<RestorePasswordPageVM>(NavParams.ClearStack));
            var restore = App.Page<RestorePasswordPageVM>();
            App.Type(restore.Login, "nobody@example.org");
            App.Press(restore.RestorePassword);
            App.Dialog("Пользователь с таким e-mail не найден", DialogButtonType.Positive);
        }

        [Fact]
        public void RestoringThePasswordAsksForTheEmailAndGoesBack()
        {
            Settled();
            App.SignedOut();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.ClearStack));
            App.Press(App.Page<EmailLoginPageVM>().ForgotPassword);
            var restore = App.Page<RestorePasswordPageVM>();

            // An empty address is rejected before any request is sent.
            App.Press(restore.RestorePassword);
            App.Dialog("Поле e-mail не заполнено", DialogButtonType.Positive);
            App.Type(restore.Login, App.Email);
            App.Press(restore.RestorePassword);

            // A successful request ends with a toast and a return to the sign-in page.
            App.Toast("Ссылка для восстановления пароля отправлена к Вам на почту");
            App.Page<EmailLoginPageVM>();
        }

        [Fact]
        public void TheServerAddressEditorChecksTheAddress()
        {
            Settled();
            var main = App.SignedOut();
            var initial = CoreContext.Features.BaseURL;
            try
            {
                // Three taps on the logo open the server address editor.
                for (var i = 0; i < 3; i++)
                    App.Press(main.TouchLogoCommand);
                Assert.True(main.URLEditorPanel.Exists && main.URLAccept.Exists);

                // An address with a space is rejected by the app itself.
                App.Type(main.EditorURL, "bad host");
                App.Press(main.URLAccept);
                App.Dialog("Неверный url", DialogButtonType.Positive);
                // The portal speaks no https, so the HEAD check fails.
                App.Type(main.EditorURL, StartedApp.PortalUrl.Authority);
                App.Press(main.URLAccept);
                // The failed check leaves the base address as it was.
                App.Dialog("Ошибка входа", DialogButtonType.Positive);
                Assert.Equal(initial, CoreContext.Features.BaseURL);
            }
            finally
            {
                // One more tap turns the editor off, even if an assertion above failed.
                App.Press(main.TouchLogoCommand);
            }
            // Turning the editor off both hides the panel and clears the custom address flag.
            Assert.False(main.URLEditorPanel.Exists || CoreContext.Features.CustomBaseUrlEnabled);
            Assert.Equal(initial, CoreContext.Features.BaseURL);
        }

        [Fact]
        public void AnHttpsServerAddressIsAppliedItsRegionChangeEndsOnTheMainPageAndTurningTheEditorOffPutsBackTheFirst()
        {
            Settled();
            var main = App.SignedOut();
            var initial = CoreContext.Features.BaseURL;
            // The second portal gets a free port and an HTTPS_PORT setting, so it answers over
            // https.
            var port = StartedApp.FreePort();
            using var portal = StartedApp.StartPortal(out _, "HTTPS_PORT", port.ToString());
            try
            {
                for (var i = 0; i < 3; i++)
                    App.Press(main.TouchLogoCommand);
                // The address is typed without a scheme; the client's base address below shows
                // https added with a trailing slash.
                App.Type(main.EditorURL, $"127.0.0.1:{port}");
                App.Press(main.URLAccept);
                var regions = App.Page<RegionSelectionPageVM>();
                // The second portal's two regions loading proves the app now talks to it.
                Assert.True(StartedApp.WaitFor(() => regions.Regions.DataSource?.Count == 2));
                Assert.Equal(new Uri($"https://127.0.0.1:{port}/"), CoreContext.HttpService.Client.BaseAddress);
                NavigationJobsTests.ChooseRegionAndCity();
                // After the region and city are chosen, the same main page instance is shown again
                // instead of a new one.
                Assert.Same(main, App.Page<MainPageVM>());

                // Turning the editor off restores the first address in both Features and the HTTP
                // client.
                App.Press(main.TouchLogoCommand);
                Assert.Equal(initial, CoreContext.Features.BaseURL);
                Assert.Equal(initial, CoreContext.HttpService.Client.BaseAddress);
            }
            finally
            {
                // Restores the first address and clears the flag even when the test fails midway,
                // then stops the second portal's process tree.
                SetBaseUrl(initial);
                App.Run(() => CoreContext.Features.CustomBaseUrlEnabled = false);
                portal.Kill(true);
            }
        }

        [Fact]
        public void ARegionAndItsCityAreChosenFromTheProfile()
        {
            Settled();
            var tabs = App.SignedIn();
            var profile = (ProfilePageVM)tabs.Pages.DataSource[2];
            Assert.True(profile.RegionCommand.Exists);
            App.Press(profile.RegionCommand);

            var regions = App.Page<RegionSelectionPageVM>();
            // The region list must load before the search runs.
            Assert.True(StartedApp.WaitFor(() => regions.Regions.DataSource?.Count == 2));
            App.Type((TextEditorFrame)regions.SearchField, "твер");
            // The filtered result is read from VisibleItems, while DataSource keeps every region.
            App.Run(() => regions.SearchField.KeyUp());
            Assert.Equal(new[] { "Тверская область" }, regions.Regions.VisibleItems.Select(x => x.Title.Text));
            App.Run(() => regions.Regions.ItemClick(regions.Regions.VisibleItems.Single()));
            App.Press(regions.ChooseButton);

            var cities = App.Page<CitySelectionPageVM>();
            Assert.Equal(new[] { "Тверь" }, cities.Cities.DataSource.Select(x => x.Title.Text));
            App.Run(() => cities.Cities.ItemClick(cities.Cities.DataSource.Single()));
            App.Press(cities.ChooseButton);

            App.Page<TabsPageVM>();
            // The region is saved as JSON, the city as a plain string.
            Assert.Equal("Тверская область", CoreContext.KeyValueStore["CurrentRegion"].OfJson<RegionDTO>().Name);
            Assert.Equal("Тверь", CoreContext.KeyValueStore["CurrentCity"]);
        }

        [Fact]
        public void SignOutAsksFirstThenEndsTheSessionOnThePortal()
        {
            Settled();
            var tabs = App.SignedIn();
            // Kept to check on the portal, after sign-out, that the cookie no longer works.
            var cookie = CoreContext.KeyValueStore["CookieHeader"];
            var profile = (ProfilePageVM)tabs.Pages.DataSource[2];

            App.Press(profile.LogoutCommand);
            // Declining the question keeps the session.
            App.Dialog("Вы уверены, что хотите выйти из аккаунта?", DialogButtonType.Negative);
            Assert.True(CoreContext.SessionService.IsAutentificated);
            App.Press(profile.LogoutCommand);
            App.Dialog("Вы уверены, что хотите выйти из аккаунта?", DialogButtonType.Positive);

            App.Page<MainPageVM>();
            Assert.False(CoreContext.SessionService.IsAutentificated);
            // Sign-out removes the saved cookie and stops the socket.
            Assert.Null(CoreContext.KeyValueStore["CookieHeader"]);
            Assert.False(CoreContext.ApiSocketTracker.IsEnabled);
            // The portal answers the old cookie with 401, so the session was ended there as well,
            // not only in the app.
            Assert.Equal(401, PostUser(cookie));
        }

        [Fact]
        public void OnlyThePreselectedRegionIsMarkedAndTheMainPageAfterSignOutShowsNoLoading()
        {
            Settled();
            App.SignedOut();
            // Saved and restored in finally, as the other region tests do.
            var region = CoreContext.KeyValueStore["CurrentRegion"];
            CoreContext.KeyValueStore["CurrentRegion"] = null;
            try
            {
                App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ClearStack));
                var regions = App.Page<RegionSelectionPageVM>();
                Assert.True(StartedApp.WaitFor(() => regions.Regions.SelectedItem != null));
                // Exactly one region carries the selection mark: the preselected one.
                Assert.Equal(new[] { "Московская область" }, App.Run(() => regions.Regions.DataSource.Where(x => x.Selection.Exists).Select(x => x.Title.Text).ToArray()));
            }
            finally
            {
                CoreContext.KeyValueStore["CurrentRegion"] = region;
            }

            var profile = (ProfilePageVM)App.SignedIn().Pages.DataSource[2];
            App.Press(profile.LogoutCommand);
            App.Dialog("Вы уверены, что хотите выйти из аккаунта?", DialogButtonType.Positive);
            // The main page reached by sign-out must not show its loading indicator.
            Assert.False(App.Page<MainPageVM>().LoadingIndicator.Exists);
        }

        [Fact]
        public void ASessionTheRequestsFindEndedSignsOut()
        {
            Settled();
            var tabs = App.SignedIn();
            // The app's own socket is stopped, so only the requests can find the session gone.
            App.Run(() => CoreContext.ApiSocketTracker.StopTracking());
            // Logs out the cookie the app holds, straight on the portal.
            EndPortalSession();
            var chats = (ConsultationsPageVM)tabs.Pages.DataSource[0];
            // This refresh's request meets the ended session, and the app signs out to the main
            // page.
            App.Run(() => chats.Refreshable.StartRefresh());

            App.Page<MainPageVM>();
            Assert.False(CoreContext.SessionService.IsAutentificated);
        }

        [Fact]
        public void ASessionTheSocketFindsEndedSignsOutWithItsToast()
        {
            Settled();
            var tabs = App.SignedIn();
            // The socket must be running before the session is ended, since here it is the one to
            // notice.
            Assert.True(StartedApp.WaitFor(() => CoreContext.ApiSocketTracker.IsEnabled));
            // The tabs' first requests are let through, so that only the socket finds the end.
            Assert.True(StartedApp.WaitFor(() => ((ConsultationsPageVM)tabs.Pages.DataSource[0]).Chats.DataSource?.Count > 0
                && ((MedServicesPageVM)tabs.Pages.DataSource[1]).MedServices.DataSource?.Count > 0));
            Thread.Sleep(2000);
            // Ends the session while the socket stays open, so the app learns of it from the
            // socket.
            EndPortalSession();

            // The socket's sign-out shows a toast before the main page.
            App.Toast("Неверная сессия");
            App.Page<MainPageVM>();
            Assert.False(CoreContext.SessionService.IsAutentificated);
        }

        [Fact]
        public void NewTermsOfUseAreDeclinedOrAccepted()
        {
            Settled();
            // This seeded account signs in with the shared test password and is shown the terms
            // dialog.
            const string email = "renewal@example.org";
            try
            {
                SignInByEmail(email);
                // The terms dialog is found by the text it contains and then declined on the app
                // thread.
                var terms = App.Dialog("/terms");
                App.Run(() => terms.PressButton(DialogButtonType.Negative));
                // Declining signs the user out with a toast and returns to the main page.
                App.Toast("Для дальнейшей работы необходимо принять условия пользовательского соглашения");
                App.Page<MainPageVM>();
                Assert.False(CoreContext.SessionService.IsAutentificated);

                SignInByEmail(email);
                App.Dialog("/terms", DialogButtonType.Positive);
                // Accepted on the portal: the user stays and the next sign-in brings no terms.
                Assert.True(StartedApp.WaitFor(() => PortalUser(PortalSession(email, App.Password)).Contains("\"AcceptedTerms\":\"3\"")));
                Assert.True(CoreContext.SessionService.IsAutentificated);
                SignInByEmail(email);
                // WaitFor must run out its limit of 3 without a terms dialog appearing, so the
                // acceptance was kept.
                Assert.False(StartedApp.WaitFor(() => Dialog.Showing.OfType<AlertDialog>().Any(x => $"{x.Message}".Contains("/terms")), 3));
            }
            finally
            {
                // Signs out so this account's session does not leak into other tests.
                App.SignedOut();
            }
        }

        [Fact]
        public void DirectSignInCompletesLikeTheOthers()
        {
            Settled();
            App.SignedOut();
            var service = CoreContext.SessionService;
            // MakeLogin is a non-public method of the session service's own type, while Start is
            // declared on its base type; both are looked up by name.
            var login = service.GetType().GetMethod("MakeLogin", BindingFlags.Instance | BindingFlags.NonPublic);
            var start = service.GetType().BaseType.GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic);
            // The arguments are a login route name, null and no cancellation; the method returns a
            // Task.
            var task = (Task)login.Invoke(service, new object[] { "skip_cas", null, CancellationToken.None });
            task.Wait(TimeSpan.FromSeconds(20));
            // Result is read through reflection, because the Task's result type is not named here.
            var authData = task.GetType().GetProperty("Result").GetValue(task);
            // Start receives the result of the sign-in, which completes the session as the other
            // routes do.
            start.Invoke(service, new[] { authData });

            App.SignedIn();
            Assert.Equal("Иванов", CoreContext.SessionService.Data.LastName);
            Assert.True(CoreContext.ApiSocketTracker.IsEnabled);
            // The cookie the app saved is accepted by the portal with 200.
            Assert.Equal(200, PostUser(CoreContext.KeyValueStore["CookieHeader"]));
        }

        /// <summary>
        /// Waits for the start's own checks to reach the region page, so that they show nothing
        /// over a test's pages later.
        /// </summary>
        private static void Settled()
        {
            // Ensure starts the app; WaitFor's result is ignored, so a start that never reaches
            // the region page does not fail here.
            StartedApp.Ensure();
            StartedApp.WaitFor(() => StartedApp.PagesShown.OfType<RegionSelectionPageVM>().Any(), 10);
        }

        private static void SignInByEmail(string email)
        {
            // Signs out first, so each call begins a new sign-in from the email page.
            App.SignedOut();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.ClearStack));
            var login = App.Page<EmailLoginPageVM>();
            App.Type(login.Login, email);
            App.Type(login.Password, App.Password);
            App.Press(login.MakeLogin);
            App.Page<TabsPageVM>();
        }

        /// <summary>
        /// The start against a portal whose app versions are the ones given, then the first portal
        /// again.
        /// </summary>
        private static void WithPortal(string minVersion, string version, Action check)
        {
            // The stub portal's data is copied with new app versions into a temporary file handed
            // to the second portal through PORTAL_DATA.
            var data = File.ReadAllText(Path.Combine(StartedApp.Root, "stubs/portal/data.json"));
            var json = Newtonsoft.Json.Linq.JObject.Parse(data);
            json["app"]["MinVersion"] = minVersion;
            json["app"]["Version"] = version;
            var file = Path.Combine(Path.GetTempPath(), $"portal-{Guid.NewGuid():N}.json");
            File.WriteAllText(file, json.ToString());
            // The out value is the second portal's address, used as the new base address.
            using var portal = StartedApp.StartPortal(out var port, "PORTAL_DATA", file);
            try
            {
                SetBaseUrl(port);
                // The start is repeated against the second portal, so its update check runs with
                // the given versions.
                App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ClearStack));
                check();
            }
            finally
            {
                // The first portal is restored and dialogs are closed before the process is
                // stopped and the file deleted, even if check threw.
                SetBaseUrl(StartedApp.PortalUrl);
                App.CloseDialogs();
                portal.Kill(true);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Sets the address in both Features and the HTTP client on the app thread, since requests
        /// use the client's BaseAddress.
        /// </summary>
        private static void SetBaseUrl(Uri url)
        {
            App.Run(() =>
            {
                CoreContext.Features.BaseURL = url;
                CoreContext.HttpService.Client.BaseAddress = url;
            });
        }

        /// <summary>
        /// Signs in on the portal with a client of the test's own and gives the session cookie.
        /// </summary>
        private static string PortalSession(string email, string password)
        {
            // Uses its own client, so the app's stored cookie is neither used nor changed.
            using var client = new HttpClient { BaseAddress = StartedApp.PortalUrl };
            var res = client.PostAsync("api/v2/auth/patient", new StringContent($"{{\"Login\":\"{email}\",\"Password\":\"{password}\"}}", System.Text.Encoding.UTF8, "application/json")).Result;
            res.EnsureSuccessStatusCode();
            // Keeps only the name=value part of the first Set-Cookie header, ready to be sent back
            // in a Cookie header.
            return res.Headers.GetValues("Set-Cookie").First().Split(';')[0];
        }

        /// <summary>
        /// The portal ends the app's session, as a sign-out elsewhere does.
        /// </summary>
        private static void EndPortalSession()
        {
            using var client = new HttpClient { BaseAddress = StartedApp.PortalUrl };
            var request = new HttpRequestMessage(HttpMethod.Post, "api/v2/auth/logout");
            // Uses the cookie the app stored, so it is the app's own session that ends.
            request.Headers.Add("Cookie", CoreContext.KeyValueStore["CookieHeader"]);
            client.SendAsync(request).Result.EnsureSuccessStatusCode();
        }

        private static int PostUser(string cookie)
        {
            using var client = new HttpClient { BaseAddress = StartedApp.PortalUrl };
            var request = new HttpRequestMessage(HttpMethod.Post, "api/v2/user");
            request.Headers.Add("Cookie", cookie);
            // Only the status code is returned, as a number such as 200 or 401.
            return (int)client.SendAsync(request).Result.StatusCode;
        }

        private static string PortalUser(string cookie)
        {
            using var client = new HttpClient { BaseAddress = StartedApp.PortalUrl };
            var request = new HttpRequestMessage(HttpMethod.Post, "api/v2/user");
            request.Headers.Add("Cookie", cookie);
            // Returns the body of the user endpoint, which the terms test searches for the
            // accepted terms value.
            return client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
