/*
 * Supplies app-level settings through IGarvizaConfigService: server and analytics addresses, app
 * name and version, display texts, feature flags and local storage paths. The price, chat-bot and
 * PhoneEditEnabled properties are settable and start as null or false; the rest are fixed.
 */
using System;
using System.IO;
using SolmeTix;

namespace Garviza.SaaS.Core.App
{
    public class TaldenoConfigService : IGarvizaConfigService
    {
        /// <summary>
        /// Each read builds a new Uri, so compare values with Equals rather than by reference.
        /// </summary>
        public Uri DefaultServerURL => new Uri("https://portal.example/");

        public Uri MainURLForAnalytic => new Uri("https://analytics.example/");

        public string AppName => "Сервис видеоконсультаций";
        public string AppVersion => "2.3.1068";
        public string AppCenterIOS => "APPCENTER_IOS_APP_SECRET";
        public string AppCenterAndroid => "APPCENTER_ANDROID_APP_SECRET";
        public string TrueconfDefaultServer => "ru10.trueconf.net";
        /// <summary>
        /// Created once per instance, so every read returns the same object, unlike the Uri
        /// properties.
        /// </summary>
        public Location DefaultLocation { get; } = new Location(56.834049, 60.622159);
        public string PriceAppointment { get; set; }
        public string PriceJustAsk { get; set; }
        public string PriceGarviza { get; set; }
        public string ChatBotName { get; set; }
        public string ChatBotURL { get; set; }
        public bool PhoneEditEnabled { get; set; }
        public bool MainPageAsMain => false;
        public string AppNameTranslit => "Taldeno";
        public bool HideOpenServicesButtonOnMainPage => false;
        public string HealthMeasuresTabTitle => "Симптомы";
        public string HealthMeasureEmptyViewText => "Здесь будет дневник здоровья";
        public bool MetricsLimitsEditable => true;
        public bool DaldenorStayHomeOnly => false;
        /// <summary>
        /// Recomputed on each read; cache and db are sibling subfolders of the local application
        /// data folder.
        /// </summary>
        public string CachePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cache");
        public string DbPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "db");
    }
}
