/*
 * SearchParams carries search criteria: a nullable organisation type, so no type can be expressed,
 * and a cities string. OpenServicesGlobalMessage is an empty marker class.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Device.Core;
using SolmeTix.Extended.Core;
using SolmeTix.Logging;
using Garviza.Api;
using Garviza.SaaS.Core.DAO;
using Garviza.SaaS.Core.ViewModels;
using Garviza.SaaS.Core.WebAPI.Request.GarvizaService;


namespace Garviza.SaaS.Core
{
    public class SearchParams
    {
        public MedOrganisationType? MOType;
        public string Cities;

    }
    class OpenServicesGlobalMessage
    {
    }
}
