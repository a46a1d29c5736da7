/*
 * Whenever an OpenServicesGlobalMessage is published, the tab at index 1 is selected on the UI
 * thread.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class TabsPageBindingController : FrameController<TabsPageVM>
	{
		protected override void Bind()
		{
			SubscribeOn<OpenServicesGlobalMessage>(message => RunOnUIThread(() =>
			{
				Frame.Pages.SelectedItemsIndexes = new[] { 1 };
			}));
		}
	}
}
