/*
 * Lists the four ticket states: Received, Expired, Active and Next.
 */
namespace Garviza.SaaS.Core
{
    public enum TicketStatus
    {
        Received,
        Expired,
        Active,
        Next
    }
}
