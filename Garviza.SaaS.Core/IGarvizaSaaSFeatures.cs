/*
 * Per-build settings: endpoint URIs, feature availability flags, a default location, app identity
 * strings and a DirectAuthDTO for avoiding CAS.
 */
using System;
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public interface IGarvizaSaaSFeatures
    {
        bool CustomBaseUrlEnabled { get; set; }
        Uri CasURL { get; }
        /// <summary>
        /// Chat attachment controllers append a relative "api/v2/..." path to this value by plain
        /// string concatenation, so it needs a trailing slash.
        /// </summary>
        Uri BaseURL { get; set; }
        Uri IemkURL { get; set; }
        bool ServiceHistoryAvailable { get; set; }
        bool DistrictSearchAvailable { get; set; }
        bool InfoCatalogsAvailable { get; set; }
        bool RegionSelectionAvailable { get; set; }
        bool VoipAvailable { get; }
        Location DefaultLocation { get; }
        string AppName { get; }
        string AppVersion { get; }
        string AppIDOnIOSAppStore { get; }
        DirectAuthDTO AvoidCasCredentials { get; }
    }
}
