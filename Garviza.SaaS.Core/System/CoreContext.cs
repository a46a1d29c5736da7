/*
 * Gives the rest of the program static access to its services. Each CoreContext property fetches
 * one service by interface from Service<T>.GetInstance() on every read and holds no field of its
 * own. AppSettings builds on it and stores each setting in the key-value store under the setting's
 * property name. Most settings are plain strings; the address and region are stored as JSON.
 */
using SolmeTix.Extended.Core;
using System.Resources;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Cookies.Core;
using SolmeTix;
using SolmeTix.Cookies.Core;
using SolmeTix.WebSocket;
using SolmeTix.Http;
using SolmeTix.Session;
using SolmeTix.Network.Core;
using SolmeTix.CasAuth.Core;
using SolmeTix.LazyProvider;
using SolmeTix.Device.Core;
using SolmeTix.SqLite.Core;
using TrueConfXamarinSDK;
using Garviza.Api;

namespace System
{
    /// <summary>
    /// Declared in namespace System, so any file with a using System directive reaches CoreContext
    /// without importing another namespace.
    /// </summary>
    public static class CoreContext
    {
        public static Garviza.SaaS.Core.IApplicationService ApplicationService
        {
            // Nothing is cached here; whether each read returns the same instance depends on
            // Service<T>.
            get { return Service<Garviza.SaaS.Core.IApplicationService>.GetInstance(); }
        }

        public static Garviza.SaaS.Core.IPermissionsService PermissionsService
        {
            get { return Service<Garviza.SaaS.Core.IPermissionsService>.GetInstance(); }
        }

        /// <summary>
        /// Its LastNetworkStatus drives the socket start-or-stop decision in
        /// ApplicationSocketStateController.
        /// </summary>
        public static SolmeTix.Network.Core.INetworkService NetworkService
        {
            get { return Service<SolmeTix.Network.Core.INetworkService>.GetInstance(); }
        }

        public static SolmeTix.SqLite.Core.ISQLiteStore SQLiteStore
        {
            get { return Service<SolmeTix.SqLite.Core.ISQLiteStore>.GetInstance(); }
        }

        /// <summary>
        /// ApplicationInitController attaches and detaches its eleven call-event handlers on the
        /// instance this property returns.
        /// </summary>
        public static TrueConfXamarinSDK.ITrueConfXamarinSDK TrueConfService
        {
            get { return Service<TrueConfXamarinSDK.ITrueConfXamarinSDK>.GetInstance(); }
        }

        public static SolmeTix.Extended.Core.IToastService ToastService
        {
            get { return Service<SolmeTix.Extended.Core.IToastService>.GetInstance(); }
        }

        /// <summary>
        /// Raises the socket events the Socket controllers subscribe to, and is started and stopped
        /// by ApplicationSocketStateController.
        /// </summary>
        public static Garviza.Api.IGarvizaApiSocketTracker ApiSocketTracker
        {
            get { return Service<Garviza.Api.IGarvizaApiSocketTracker>.GetInstance(); }
        }

        public static SolmeTix.WebSocket.IWebSocketService WebSocketService
        {
            get { return Service<SolmeTix.WebSocket.IWebSocketService>.GetInstance(); }
        }

        public static SolmeTix.Cookies.Core.ICookiesService CookiesService
        {
            get { return Service<SolmeTix.Cookies.Core.ICookiesService>.GetInstance(); }
        }

        /// <summary>
        /// Service&lt;T&gt; is generic, so this lookup is by the closed type
        /// ISessionService&lt;UserDTO&gt;, which is separate from any other type argument.
        /// </summary>
        public static SolmeTix.Session.ISessionService<Garviza.Api.UserDTO> SessionService
        {
            get { return Service<SolmeTix.Session.ISessionService<Garviza.Api.UserDTO>>.GetInstance(); }
        }

        /// <summary>
        /// RestoreUrlApplicationController sets BaseAddress on its Client.
        /// </summary>
        public static SolmeTix.Http.IHttpService HttpService
        {
            get { return Service<SolmeTix.Http.IHttpService>.GetInstance(); }
        }

        /// <summary>
        /// As an internal const it can be used only in this assembly, and its value is copied into
        /// each place that uses it at compile time.
        /// </summary>
        internal const string SKIP_CAS_FLAG = "skip_cas";

        public static Garviza.Api.IGarvizaApi Api
        {
            get { return Service<Garviza.Api.IGarvizaApi>.GetInstance(); }
        }

        public static SolmeTix.CasAuth.Core.ICasService CasService
        {
            get { return Service<SolmeTix.CasAuth.Core.ICasService>.GetInstance(); }
        }

        /// <summary>
        /// The object store that the socket controllers update and that NotificationsController
        /// reads and subscribes to.
        /// </summary>
        public static SolmeTix.LazyProvider.ILazyObjectProvider LazyProvider
        {
            get { return Service<SolmeTix.LazyProvider.ILazyObjectProvider>.GetInstance(); }
        }

        public static Garviza.SaaS.Core.IPushNotificationAndVOIPService PushNotificationService
        {
            get { return Service<Garviza.SaaS.Core.IPushNotificationAndVOIPService>.GetInstance(); }
        }

        public static SolmeTix.Device.Core.IDeviceService DeviceService
        {
            get { return Service<SolmeTix.Device.Core.IDeviceService>.GetInstance(); }
        }

        /// <summary>
        /// The string-keyed store behind every AppSettings property.
        /// </summary>
        public static IAppKeyValueStore KeyValueStore
        {
            get { return Service<IAppKeyValueStore>.GetInstance(); }
        }

        public static SolmeTix.Extended.Core.IGlobalNavigationManager GlobalNavigationManager
        {
            get { return Service<SolmeTix.Extended.Core.IGlobalNavigationManager>.GetInstance(); }
        }

        public static Garviza.SaaS.Core.IFileManager FileDownloadService
        {
            get { return Service<Garviza.SaaS.Core.IFileManager>.GetInstance(); }
        }

        /// <summary>
        /// Its BaseURL is set from the saved URL at startup and passed to the socket tracker when
        /// tracking starts.
        /// </summary>
        public static Garviza.SaaS.Core.IGarvizaSaaSFeatures Features
        {
            get { return Service<Garviza.SaaS.Core.IGarvizaSaaSFeatures>.GetInstance(); }
        }
    }
}

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Every key is the property's own name through nameof. Renaming a property therefore changes
    /// the key it reads, and values stored under the old name are no longer read.
    /// </summary>
    internal static class AppSettings
    {
        public static string LastBaseUrl
        {
            // RestoreUrlApplicationController treats a null result as meaning no URL was saved.
            get { return CoreContext.KeyValueStore[nameof(AppSettings.LastBaseUrl)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.LastBaseUrl)] = value; }
        }

        public static string PushToken
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.PushToken)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.PushToken)] = value; }
        }
        
        public static string VoipToken
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.VoipToken)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.VoipToken)] = value; }
        }

        public static string CookieHeader
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.CookieHeader)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.CookieHeader)] = value; }
        }

        public static string PatientOms
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.PatientOms)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.PatientOms)] = value; }
        }

        public static string PatientDms
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.PatientDms)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.PatientDms)] = value; }
        }
        
        /// <summary>
        /// Stored as JSON text through AsJson and parsed back by OfJson on each read.
        /// </summary>
        public static AddressDTO PatientAddress
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.PatientAddress)].OfJson<AddressDTO>(); }
            set { CoreContext.KeyValueStore[nameof(AppSettings.PatientAddress)] = value.AsJson(); }
        }

        public static string PatientTelephoneNumber
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.PatientTelephoneNumber)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.PatientTelephoneNumber)] = value; }
        }

        public static RegionDTO CurrentRegion
        {
            // Uses the same JSON round trip as PatientAddress, here for a RegionDTO.
            get { return CoreContext.KeyValueStore[nameof(AppSettings.CurrentRegion)].OfJson<RegionDTO>(); }
            set { CoreContext.KeyValueStore[nameof(AppSettings.CurrentRegion)] = value.AsJson(); }
        }

        public static string CurrentCity
        {
            get { return CoreContext.KeyValueStore[nameof(AppSettings.CurrentCity)]; }
            set { CoreContext.KeyValueStore[nameof(AppSettings.CurrentCity)] = value; }
        }
    }
}
