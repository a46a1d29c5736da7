/*
 * Lets each child selection item run its own command when tapped, so children and the extra portal
 * item each do their own action.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class ChildSelectionBindingController : FrameController<ChildSelectionPageVM>
	{
		protected override void Bind()
		{
			this.Frame.Items.ItemClick = this.OnItemClick;
		}

		private void OnItemClick(TitleWithLabelItemVM itemVM)
		{
			itemVM.Command.Execute();
		}
	}
}
