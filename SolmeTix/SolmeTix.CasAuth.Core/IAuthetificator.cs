namespace SolmeTix.CasAuth.Core
{
    /// <summary>
    /// Lets the redirect handler end a sign-in.
    /// </summary>
    public interface IAuthetificator
    {
        void CompletAsSucceeded(Account account);

        void CompleteAsError(string message);
    }
}
