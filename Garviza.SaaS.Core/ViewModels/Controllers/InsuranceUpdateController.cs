/*
 * Sets a single-title item's text to the insurance part's name once, on the UI thread, at bind.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class InsuranceUpdateController : PartController<SingleTitleItemVM, InsuranceItemPart>
    {
        protected override void Bind()
        {
            Update(Part);
        }

        private void Update(InsuranceItemPart insurance)
        {
            RunOnUIThread(() => { Frame.Title.Text = insurance.Name; });
        }
    }
}
