/*
 * Takes the app's simple interactions when the extension is attached to the application model and
 * uses them for the incoming call question, with decline as the negative button and answer as the
 * positive one; CleanUp drops the reference again.
 */
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android
{
    /// <summary>
    /// Asks whether to answer a call: Yes when answered, Cancel when declined or dismissed.
    /// </summary>
    public class IncomingCallDialogExtention : IApplicationExtention, IIncomingCallDialog
    {
        private ISimpleInteractions _interactions;

        public INotification<NotificationResult> ShowIncomingCallNotification(string message, string title = null)
        {
            return _interactions.AskUser(message, title, negativeText: "Отклонить", positiveText: "Ответить");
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
