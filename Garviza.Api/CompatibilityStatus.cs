namespace Garviza.Api
{
    /// <summary>
    /// 0, the default, means the app version is supported as it is.
    /// </summary>
    public enum CompatibilityStatus
    {
        OPTIONAL_UPDATE = 1,
        MANDATORY_UPDATE = 2
    }
}
