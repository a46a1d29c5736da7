/*
 * Is the application view model: its constructor requests five view extensions, and
 * ReceiveNotification forwards incoming notification data to NotificationReceived subscribers,
 * doing nothing when there are none.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
	public class GarvizaSaaSApplicationVM : ApplicationVM
	{
		public GarvizaSaaSApplicationVM()
		{
			RequestViewExtention<IIncomingCallDialog>();
			RequestViewExtention<ISimpleInteractions>();
			RequestViewExtention<IUserAgreementDialog>();
			RequestViewExtention<IBrowser>();
			RequestViewExtention<IRegionQuestionDialog>();
		}

		public override void OnMemoryWarning()
		{
			base.OnMemoryWarning();
		}

		public event System.Action<NotificationData> NotificationReceived;

		public void ReceiveNotification(NotificationData data)
		{
			if (NotificationReceived != null)
			{
				NotificationReceived.Invoke(data);
			}
		}
	}
}
