/*
 * Info page for one organisation, whose chat button is hidden in Bind. WriteToAdministrator
 * creates a personal chat for the page's Mcod, stores it in the lazy provider under its id and
 * then opens it, showing an error dialog if creation fails.
 */
using SolmeTix;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class MedicalOrganizationsInfoBindingController: FrameController<MedicalOrganizationsInfoPageVM>
	{
		protected override void Bind()
		{
			Frame.WriteToAdministratorButton.Execute = WriteToAdministrator;
			Frame.WriteToAdministratorButton.SetHidden(true);
		}

		void WriteToAdministrator()
		{
			CoreContext.Api.CreateChat(RecreateToken(), ChatType.Perconal, null, Frame.Mcod)
				.OnFaultOnUI(ex => Frame.SimpleInteractions.ShowError(ex.BuildExceptionMessage(), "Не удалось создать чат", "Ок"))
				.OnCompletedOnUI(chat =>
				{
					CoreContext.LazyProvider.Update(chat.Id, chat);
					NavigationHelper.ShowChat(chat.Id, null, PushNotificationType.INCOMING_MESSAGE);
				})
				.AttachIndicator(Frame.LoadingIndicator);
		}
	}
}
