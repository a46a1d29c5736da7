/*
 * Asks a yes/no region question through the view model's simple interactions.
 */
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android
{
    /// <summary>
    /// Asks the user to confirm a region: Yes when confirmed, Cancel otherwise.
    /// </summary>
    public class RegionQuestionDialogExtention : IApplicationExtention, IRegionQuestionDialog
    {
        /// <summary>
        /// Stays null until OnExtended runs and returns to null after CleanUp, so
        /// ShowRegionAskDialog only works between those two calls.
        /// </summary>
        private ISimpleInteractions _interactions;

        public INotification<NotificationResult> ShowRegionAskDialog(string region)
        {
            return _interactions.AskUser(region, "Ваш регион", negativeText: "Нет", positiveText: "Да");
        }

        public void CleanUp()
        {
            _interactions = null;
        }

        public void OnExtended(BindableApplication view, ApplicationVM viewModel)
        {
            _interactions = viewModel.As<ISimpleInteractions>();
        }
    }
}
