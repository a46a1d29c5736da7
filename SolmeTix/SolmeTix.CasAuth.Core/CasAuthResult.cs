namespace SolmeTix.CasAuth.Core
{
    /// <summary>
    /// Neither authenticated nor fault means the sign-in stopped on a page without an answer.
    /// </summary>
    public class CasAuthResult
    {
        public bool IsAuthenticated { get; internal set; }

        public bool IsFault { get; internal set; }

        public string ErrorMessage { get; internal set; }

        public Account Account { get; internal set; }
    }
}
