/*
 * Supplies app settings through IGarvizaSaaSFeatures: settable feature flags, fixed name, version,
 * store ID, VoIP off, default map location and preset direct-auth credentials returned as a new
 * object on each read. BaseURL falls back to a fixed portal address until set, and CasURL is
 * rebuilt from BaseURL on every read, so changing BaseURL also moves CasURL.
 */
using System;
using SolmeTix;
using Garviza.Api;
using Garviza.SaaS.Core;

namespace Garviza.Dalmefen.Core
{
    public class GarvizaDalmefenFeatures :IGarvizaSaaSFeatures
    {
        public bool CustomBaseUrlEnabled { get;set; }
		public bool ServiceHistoryAvailable { get; set; }
		public bool DistrictSearchAvailable { get; set; }
		public bool InfoCatalogsAvailable { get; set; }

		public bool RegionSelectionAvailable { get;set; }
		public bool VoipAvailable {
			get { return false; }
        }


		public string AppName {
			get { return "Виртуальная поликлиника"; }
        }
        public string AppVersion { get { return "2.1.491"; } }

        Uri _baseURL;
        public Uri BaseURL
        {
            // Because the null check runs on every read, setting BaseURL to null brings the
            // fallback back.
            get { if (_baseURL == null) { return new Uri("https://portal.example/"); }
				return _baseURL; }
            set { _baseURL = value; }
        }

		/// <summary>
		/// Plain string concatenation, so this relies on BaseURL ending in a slash, as the fallback
		/// does.
		/// </summary>
		public Uri CasURL { get { return new Uri(string.Format("{0}patient/auth/esia/", BaseURL)); } }

		Uri _iemkURL;
		public Uri IemkURL {
            get { return _iemkURL; }
            set { _iemkURL = value; }
		}

        public string AppIDOnIOSAppStore { get { return "APP_STORE_APP_ID"; } }

        public DirectAuthDTO AvoidCasCredentials
        {
            get
            {
                return new DirectAuthDTO
                {
                    Snils = "00000000000",
					Fio = "Иванов Иван Иванович",
					BirthDate = new DateTime(1991,7,2)
                };
            }
        }
        public Location DefaultLocation { get; } = new Location(56.834049, 60.622159);
	}
}
