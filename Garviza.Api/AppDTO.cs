namespace Garviza.Api
{
    /// <summary>
    /// Server settings for the app version; the upper-case names are the JSON keys.
    /// </summary>
    public class AppDTO
    {
        public CompatibilityStatus Compatibility { get; set; }
        public string IEMK_PATIENT_CARD_WS_URL { get; set; }
        public bool DISTRICT_SEARCH_AVAILABLE { get; set; }
        public bool SERVICE_HISTORY_AVAILABLE { get; set; }
        public bool INFO_CATALOGS_AVAILABLE { get; set; }
        public bool REGION_SELECTION_AVAILABLE { get; set; }
        public TermsOfUseDTO TermsOfUse { get; set; }
    }

    public class TermsOfUseDTO
    {
        public string Version { get; set; }
        public string Url { get; set; }
    }
}
