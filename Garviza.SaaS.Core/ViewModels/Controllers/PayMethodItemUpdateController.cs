/*
 * Picks a fixed title for the part's payment method when the controller binds, and sets it on the
 * frame from the UI thread.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    /// <summary>
    /// Sets a Russian title for each payment method.
    /// </summary>
    public class PayMethodItemUpdateController : PartController<SingleTitleWithImageItemVM, PayMethodItemPart>
    {
        protected override void Bind()
        {
            // This class reads the method only here, once at bind time.
            Update(Part.Method);
        }

        private void Update(PayMethodType type)
        {
            RunOnUIThread(() =>
            {
                // Any other value leaves the title as it was.
                switch (type)
                {
                    // Each return leaves only the lambda passed to RunOnUIThread, not Update, once
                    // the title is set.
                    case PayMethodType.DMS:
                        Frame.Title.Text = "Добровольное медицинское страхование";
                        return;

                    case PayMethodType.OMS:
                        Frame.Title.Text = "Обязательное медицинское страхование";
                        return;

                    case PayMethodType.CHARGEABLE:
                        Frame.Title.Text = "Платное лечение";
                        return;
                }
            });
        }
    }
}
