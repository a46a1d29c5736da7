/*
 * Runs login, session restore and logout for a cookie-based API session, built on a generic
 * session base class. Every login path ends up with a cookie header that SetupHeader installs as
 * the default Cookie header on the shared HTTP client and saves in AppSettings. Email and CAS
 * logins, and restore, then go through CheckCookieHeaderAndPrepareApplication, which fetches the
 * user and app settings, copies feature flags, loads initial data and starts socket tracking.
 * DeleteHeader undoes the cookie state when a login starts, is cancelled or fails, and when a
 * logout finishes.
 */
using System;
using SolmeTix;
using SolmeTix.CasAuth.Core;
using SolmeTix.Session;
using System.Net;
using SolmeTix.Extended.Core;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using Cookies.Core;

namespace Garviza.SaaS.Core
{
    [ServiceAttribute]
    public class GarvizaSessionService : SessionService<UserDTO>, IWebRedirectHandler
    {
        protected override Task<AuthData> MakeLogin(string authType, Credentials credentials, CancellationToken token)
        {
            // Clears any earlier cookie header, stored session values and stored cookies, so a new
            // login never sends a stale session.
            DeleteHeader();

            switch (authType)
            {
                case CoreContext.SKIP_CAS_FLAG:
                   return MakeDirectAuth(token);
                case "credentials":
                    return MakeEmailAuth(credentials, token);
                // Any auth type other than the skip flag or "credentials", null included, falls
                // through to CAS login.
                default:
                    return MakeCasAuth(token);
            }
        }

        private async Task<AuthData> CompleteAuthWithHeaderCheck(CancellationToken token, Uri baseUri, string cookieHeader, AppDTO app = null)
        {
            String baseUrl = baseUri.ToString();

            Log.Message($"BASE-URL {baseUrl}");
            // Logs only whether the header is blank, never the cookie values.
            Log.Message($"COOKIE-HEADER {(cookieHeader.IsNullOrWhiteSpace() ? "empty" : "set")}");

            SetupHeader(baseUrl, cookieHeader);
            // If the caller cancels later, the installed cookie header is removed again.
            token.Register(DeleteHeader);

            // On a fault, DeleteHeader clears the cookie that was just installed.
            UserDTO user = await CheckCookieHeaderAndPrepareApplication(baseUri, token, cookieHeader, app).OnFault(ex => DeleteHeader());

            // The cookie header itself serves as the session token.
            return new AuthData
            {
                Token = cookieHeader.ToSecureString(),
                Data = user
            };
        }

        private async Task<UserDTO> CheckCookieHeaderAndPrepareApplication(Uri url, CancellationToken token, string cookieHeader, AppDTO app = null)
        {
            // The request carries the cookie header set by the caller, so this call also checks
            // that the session is valid.
            UserDTO user = await CoreContext.Api.PostUser(token);

            // The app settings are fetched only when the caller did not pass them in. CAS login
            // passes them to avoid a second request.
            app = app ?? await CoreContext.Api.GetApp(token);

            // A blank URL leaves the earlier IemkURL in place. A non-blank value that is not an
            // absolute URI makes the Uri constructor throw.
            if (!app.IEMK_PATIENT_CARD_WS_URL.IsNullOrWhiteSpace())
            {
                CoreContext.Features.IemkURL = new Uri(app.IEMK_PATIENT_CARD_WS_URL);
            }

            CoreContext.Features.DistrictSearchAvailable = app.DISTRICT_SEARCH_AVAILABLE;
            CoreContext.Features.ServiceHistoryAvailable = app.SERVICE_HISTORY_AVAILABLE;
            CoreContext.Features.InfoCatalogsAvailable = app.INFO_CATALOGS_AVAILABLE;
            CoreContext.Features.RegionSelectionAvailable = app.REGION_SELECTION_AVAILABLE;

                         
            Service<IAnalyticsService>.GetInstance().SetUserID(user.Id);
           
            // Terms are checked before data loading, so loading starts only after that step
            // returns.
            await CheckTermsOfUse(token, user, app);
            await LoadDataAndStartTracking(token, url, cookieHeader);

            return user;
        }

        private async Task LoadDataAndStartTracking(CancellationToken token, Uri url, string cookieHeader)
        {
            // StartNew with an async lambda returns Task<Task>. The double await waits for the
            // inner work, so loading has finished and its exceptions reach the caller. If loading
            // throws, tracking is not started.
            await await Task.Factory.StartNew(async () =>
            {
                await DataHelper.LoadInitiateData(token);
                // Tracking gets the cookies parsed from the same header used for HTTP calls.
                CoreContext.ApiSocketTracker.StartTracking(url, CookieHelper.ExtractCookies(cookieHeader));
            });
        }

        private async Task CheckTermsOfUse(CancellationToken token, UserDTO user, AppDTO app = null)
        {

        }

        /// <summary>
        /// Clears the cached city, region and DMS values and DataHelper's cache. OnLogouted calls
        /// it after DeleteHeader.
        /// </summary>
        public static void ClearCachedData()
        {
            AppSettings.CurrentCity = null;
            AppSettings.CurrentRegion = null;
            AppSettings.PatientDms = null;
            Garviza.SaaS.Core.DataHelper.ClearCachedData();
        }

        /// <summary>
        /// Any token refresh request fails with NotSupportedException.
        /// </summary>
        protected override Task<AuthData> MakeTokenRefresh(AuthData authData, CancellationToken token)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saving the header in AppSettings lets RestoreHeader send it again on a later restore.
        /// </summary>
        private void SetupHeader(String baseUrl, String cookieHeader)
        {
            AppSettings.LastBaseUrl = baseUrl;
            AppSettings.CookieHeader = cookieHeader;

            // HttpHeaders.Add appends values, so the old Cookie entry is removed first to keep a
            // single header. Remove does not throw when the header is absent.
            CoreContext.HttpService.Client.DefaultRequestHeaders.Remove("Cookie");
            CoreContext.HttpService.Client.DefaultRequestHeaders.Add("Cookie", cookieHeader);
        }

        /// <summary>
        /// Prefers the live cookie store over the saved header. For example, if a cookie is stored
        /// for BaseURL, its header replaces the saved string. If BaseURL is null or no cookie is
        /// stored, the saved string is used.
        /// </summary>
        private String RestoreHeader()
        {
            String cookieHeader = AppSettings.CookieHeader;
            Uri url = CoreContext.Features.BaseURL;

            if (url != null)
            {
                CookieContainer cookieJar = CoreContext.CookiesService.GetCookiesForUrl(url);

                if (cookieJar.Count > 0)
                {
                    cookieHeader = cookieJar.GetCookieHeader(url);
                }
            }

            CoreContext.HttpService.Client.DefaultRequestHeaders.Remove("Cookie");
            // A blank header is returned but not sent, and the caller treats it as no session.
            if (!cookieHeader.IsNullOrWhiteSpace())
            {
                CoreContext.HttpService.Client.DefaultRequestHeaders.Add("Cookie", cookieHeader);
                Log.Message("COOKIE-HEADER set");
            }

            return cookieHeader;
        }

        /// <summary>
        /// Clears the saved session along with the patient address and phone. It resets the client
        /// BaseAddress to BaseURL and empties the cookie store.
        /// </summary>
        private void DeleteHeader()
        {
            AppSettings.LastBaseUrl = null;
            AppSettings.CookieHeader = null;
            AppSettings.PatientAddress = null;
            AppSettings.PatientTelephoneNumber = null;

            CoreContext.HttpService.Client.DefaultRequestHeaders.Remove("Cookie");
            CoreContext.HttpService.Client.BaseAddress = CoreContext.Features.BaseURL;
            CoreContext.CookiesService.ClearCookies();
        }
        #region CAS auth

        private async Task<AuthData> MakeCasAuth(CancellationToken token)
        {
            Uri baseUri = CoreContext.Features.BaseURL;
            String baseUrl = baseUri.ToString();
            // The app settings are fetched before the browser step and passed on, so
            // CheckCookieHeaderAndPrepareApplication does not fetch them again.
            var app = await CoreContext.Api.GetApp(token);

            // The CAS URL is passed as both the CAS and the service URL, and this instance handles
            // page redirects through OnRedirect.
            var authResult = await CoreContext.CasService.MakeAuth(CoreContext.Features.CasURL.OriginalString, CoreContext.Features.CasURL.OriginalString, this);

            if (authResult.IsAuthenticated)
            {
                // The ticket is the full cookie header that OnRedirect placed in the Account, so
                // it serves directly as the cookie header.
                String ticket = authResult.Account.Ticket;
                return await CompleteAuthWithHeaderCheck(token, baseUri, ticket, app);
            }
            else if (authResult.IsFault)
            {
                throw new Exception(authResult.ErrorMessage);
            }
            else
            {
                // A result that is neither authenticated nor a fault is treated as a user cancel.
                throw new TaskCanceledException();
            }
        }

        #region SolmeTix.CasAuth.Core.IWebRedirectHandler implementation

        public void OnRedirect(IAuthetificator authentificator, Uri pageUri, String content, Boolean pageLoaded)
        {
            // Only fully loaded pages are inspected, and earlier navigation events are ignored.
            if (pageLoaded)
            {
                Log.Message($"REDIRECT {pageUri}");

                if (content != null)
                {
                    // Browser error pages are found by case-insensitive substring search of the
                    // page content, and the first match ends the login with an error.
                    if (content.IndexOf("ERR_INTERNET_DISCONNECTED", StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        authentificator.CompleteAsError("Отсутствует соединение с интернетом");
                        return;
                    }
                    if (content.IndexOf("RR_CONNECTION_RESET", StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        authentificator.CompleteAsError("Сервис авторизации госуслуг недоступен");
                        return;
                    }
                    if (content.IndexOf("ERR_CONNECTION_REFUSED", StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        authentificator.CompleteAsError("Отсутствует соединение с интернетом");
                        return;
                    }
                }

                var cookies = CoreContext.CookiesService.GetCookiesForUrl(CoreContext.Features.BaseURL);
                var cookieCollection = cookies.GetCookies(CoreContext.Features.BaseURL);
                var header = cookies.GetCookieHeader(CoreContext.Features.BaseURL);

                Log.Message("======== READING COOKIES =======");
                // Logs cookie names, comments and domains, but not their values.
                for (int i = 0; i < cookieCollection.Count; i++)
                {
                    var cookie = cookieCollection[i];
                    Log.Message($"Cookie {i}  {cookie.Name} {cookie.Comment} {cookie.Domain}");
                }
                Log.Message("======== READING END =======");

                // The CAS start page itself is not a result, so the handler waits for the next
                // redirect.
                if (CoreContext.Features.CasURL == pageUri)
                {
                    return;
                }

                // Pages outside BaseURL, or an empty cookie store, leave the login pending.
                if (CoreContext.Features.BaseURL.IsBaseOf(pageUri) && cookies.Count > 0)
                {
                    for (int i = 0; i < cookieCollection.Count; i++)
                    {
                        var cookie = cookieCollection[i];
                        // A session cookie is either connect.sid or sid, compared ignoring case.
                        // The first match with a non-blank header completes the login.
                        if (StringComparer.OrdinalIgnoreCase.Compare(cookie.Name, "connect.sid") == 0 
                            || StringComparer.OrdinalIgnoreCase.Compare(cookie.Name, "sid") == 0)
                        {
                            if (!header.IsNullOrWhiteSpace())
                            {
                                Log.Message("COOKIE EXTRACTED FROM CAS");
                                authentificator.CompletAsSucceeded(new Account(header));
                                return;
                            }
                        }
                    }

                    // Landing under BaseURL without a session cookie ends the login with an error
                    // message that includes the page and the header.
                    authentificator.CompleteAsError($"Ошибка. Куки не содержат сессии после перехода на {pageUri}. COOKIE-HEADER: {header}");
                }
            }
        }

        /// <summary>
        /// Navigation starts at the CAS URL, and serviceUrl is ignored.
        /// </summary>
        public Uri BuildInitialUri(Uri casUrl, Uri serviceUrl)
        {
            return casUrl;
        }

        #endregion
        /// <summary>
        /// A fixed demo user, whose LastUpdateDate is today's date at midnight.
        /// </summary>
        protected override UserDTO CreateDemoData()
        {
            return new UserDTO { Id = "1234", Type = UserType.DOCTOR, Status = UserStatus.ONLINE, LastUpdateDate = DateTime.Today };
        }

        #endregion

        #region Direct auth

        private async Task<AuthData> MakeDirectAuth(CancellationToken token)
        {
            Uri baseUri = CoreContext.Features.BaseURL;
            String baseUrl = baseUri.ToString();

            // The API returns the user and the cookie header together as a tuple.
            var data = await CoreContext.Api.MakeDirectAuth(token, CoreContext.Features.AvoidCasCredentials);
            UserDTO user = data.Item1;
            String cookieHeader = data.Item2;

            // Unlike the other paths, this one does not call
            // CheckCookieHeaderAndPrepareApplication. Feature flags and the analytics user ID are
            // therefore not updated, and no OnFault cleanup is attached.
            SetupHeader(baseUrl, cookieHeader);
            token.Register(DeleteHeader);

            await CheckTermsOfUse(token, user);
            await LoadDataAndStartTracking(token, baseUri, cookieHeader);

            return new AuthData
            {
                Token = cookieHeader.ToSecureString(),
                Data = user
            };
        }

        #endregion

        #region E-mail auth

        private async Task<AuthData> MakeEmailAuth(Credentials credentials, CancellationToken token)
        {
            Uri baseUri = CoreContext.Features.BaseURL;

            // The secure password is turned into a plain string only for this request. No app
            // settings are passed on, so they are fetched after login.
            var cookieHeader = await CoreContext.Api.PostPatientAuth(token, credentials.Login, credentials.Password.MarshalToString());

            return await CompleteAuthWithHeaderCheck(token, baseUri, cookieHeader);
        }

        #endregion

        protected override Task MakeLogout(AuthData authData, CancellationToken token)
        {
            // Socket tracking stops before the server logout, so no updates arrive for a closing
            // session. Local cleanup happens in OnLogouted.
            CoreContext.ApiSocketTracker.StopTracking();

            CoreContext.PushNotificationService.RemoveRegistration(token);
            return CoreContext.Api.Logout(token);
        }

        protected override void OnLogouted()
        {
            DeleteHeader();
            GarvizaSessionService.ClearCachedData();

            // Navigation must run on the main thread. The flag tells the main page to skip its
            // entry actions.
            Dispatcher.RunOnMainThread(() =>
            {
                CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.NavigateToMainPage, null, bundle =>
                {
                    bundle.SetBool(nameof(MainPageVM.NeedsSkipEnterActions), true);
                });
            });
        }

        protected async override Task<AuthData> MakeRestoreAuthorization(CancellationToken token)
        {
            String cookieHeader = RestoreHeader();

            // Returns null, without any network call, when no usable cookie header exists.
            if (cookieHeader.IsNullOrWhiteSpace())
            {
                return null;
            }

            var authData = new AuthData();

            // The restored header is checked the same way as a new login, against BaseURL.
            UserDTO user = await CheckCookieHeaderAndPrepareApplication(CoreContext.Features.BaseURL, token, cookieHeader);

            // Falls back to the saved phone number when the server returns none.
            user.Phone = user.Phone ?? AppSettings.PatientTelephoneNumber;

            authData.Data = user;
            authData.Token = cookieHeader.ToSecureString();

            return authData;
        }
    }
}
