/*
 * When bound, applies the last saved base URL, if any, to the feature settings and to the HTTP
 * client, and logs it.
 */
using SolmeTix;
using System;
using System.Net.Http;

namespace Garviza.SaaS.Core
{
    public class RestoreUrlApplicationController: FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            RestoreUrl();
        }

        private void RestoreUrl()
        {
            var lastBaseUrl = AppSettings.LastBaseUrl;
            if (null != lastBaseUrl)
            {
                // new Uri throws for a string that is not a well-formed absolute URI.
                var url = new Uri(lastBaseUrl);
                CoreContext.Features.BaseURL = url;
                CoreContext.HttpService.Client.BaseAddress = url;
                Log.Message($"BASE-URL {lastBaseUrl}");
            }
        }
    }
}
