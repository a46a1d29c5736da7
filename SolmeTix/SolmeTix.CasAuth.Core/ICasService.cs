using System.Threading.Tasks;

namespace SolmeTix.CasAuth.Core
{
    public interface ICasService
    {
        /// <summary>
        /// The handler builds the first uri from both urls and judges each page.
        /// </summary>
        Task<CasAuthResult> MakeAuth(string casUrl, string serviceUrl, IWebRedirectHandler handler);
    }
}
