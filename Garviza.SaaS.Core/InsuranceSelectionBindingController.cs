/*
 * Bind sets the page texts and LoadData fills the list, with OnItemClick acting on whichever row
 * the user picks. LoadData turns the loading indicator on, requests the insurers and, once they
 * arrive, replaces the list with one row per insurer. The indicator is turned off after the
 * request ends, whether it succeeded or failed. A click stores the insurer id and completes the
 * scenario step.
 */
using System.Linq;
using System.Threading;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Lists insurers from the API and stores the picked insurer id in the scenario.
    /// </summary>
    public class InsuranceSelectionBindingController : BaseSelectionController<InsuranceSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            Frame.ChangeableTitle.Text = "Список страховых компаний";
            Frame.EmptyMessage.Text = "Нет доступных страховых компаний";
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            // The id is read from the part attached to the row in LoadData and stored before
            // Complete so later steps can read it.
            Frame.Scenario.Set("INSURANCE_ID", itemVM.As<InsuranceItemPart>().InsuranceID);
            Frame.Scenario.Complete(Frame);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            SolmeTix.Dispatcher.RunOnMainThread(() =>
            {
                Frame.LoadingIndicator.Exists = true;
            });

            // Needs no session id, unlike the doctor and service lists.
            CoreContext.Api.GetInsurances(cancelationToken)
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(insurances =>
                {
                    // Each row shows only the insurer's name, while the whole insurer record
                    // travels in InsuranceItemPart for OnItemClick to read back.
                    Frame.Items.DataSource = insurances.Select(x =>
                        new TitleWithLabelItemVM(x.Name)
                            .WithPart(new InsuranceItemPart(x)))
                        .ToObservableCollection<ExtendedItemVM>();
                })
                .OnContinueOnUI(() => { Frame.LoadingIndicator.Exists = false; });
        }
    }
}
