namespace SolmeTix.CasAuth.Core
{
    public class Account
    {
        /// <summary>
        /// Keeps only the sign-in ticket; an account holds nothing else.
        /// </summary>
        public Account(string ticket)
        {
            Ticket = ticket;
        }

        public string Ticket { get; }
    }
}
