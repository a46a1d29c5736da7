/*
 * Navigation and error helpers for pages. On phones navigation goes through the global navigation
 * manager, on other devices through the page's own. HandleException logs the innermost exception
 * and silently drops cancellations, web errors and NSErrorException. For a 403 whose body contains
 * "Session expired" it opens SessionExpiredPageVM; any other error is shown in a dialog.
 */
using System;
using System.Net;

using SolmeTix;
using SolmeTix.Device.Core;
using SolmeTix.Extended.Core;
using SolmeTix.Http;

using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public static class PageVMExtentionMethods
    {
        public static INavigationManager GetDefaultNavigationManager(this ExtendedPageVM self)
        {
            if (CoreContext.DeviceService.DeviceType != DeviceType.Phone)
                return self.NavigationManager;

            return CoreContext.GlobalNavigationManager;
        }

        public static void HandleException(this Exception ex, ExtendedPageVM pageVM)
        {
            var lowestException = ex.GetLowestBaseException();
            Log.Message(string.Format("======> HANDLED EXCEPTION  {0}", lowestException));

            // Each check looks at both the thrown exception and its innermost base, so a
            // cancellation wrapped in another exception is still dropped.
            if (ex is OperationCanceledException || lowestException is OperationCanceledException)
                return;

            if (ex is WebException || lowestException is WebException)
                return;

            if (ex.GetType().Name == "NSErrorException" || lowestException.GetType().Name == "NSErrorException")
                return;

            // Only the outer exception is tested for HttpException, and the response body is read
            // synchronously.
            if (ex is HttpException)
            {
                var httpException = ex as HttpException;
                if (httpException.ResponceMessage.StatusCode == HttpStatusCode.Forbidden
                    && httpException.ResponceMessage.Content.ReadAsStringAsync().Result.FastIgnoreCaseContains("Session expired"))
                {
                    GetDefaultNavigationManager(pageVM).ShowView<SessionExpiredPageVM>();
                    return;
                }
            }

            // If SimpleInteractions is null, nothing is shown and the error is only logged.
            pageVM.SimpleInteractions?.ShowError(ExceptionExtensionMethods.BuildExceptionMessage(ex), null, "Ок");
        }
    }
}
