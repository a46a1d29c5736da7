/*
 * Declares an empty message type and search parameters whose organisation type can be left unset.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    internal class OpenServicesGlobalMessage { }

    public class SearchParams
    {
        public MedOrganisationType? MOType;
        public string Cities;
    }
}
