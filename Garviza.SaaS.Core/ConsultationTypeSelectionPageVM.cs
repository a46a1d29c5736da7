/*
 * Declares a selection page type and a controller that offers two fixed consultation types,
 * primary and secondary. Both list items are built synchronously in LoadData, so its cancellation
 * token is never used. A tap reads the type back from the item's GarvizaConsultationTypeItemPart,
 * stores it in the scenario and completes the scenario.
 */
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using System.Threading;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using System.Collections.ObjectModel;

namespace Garviza.SaaS.Core
{
    [UseBaseTypeForName]
    public class ConsultationTypeSelectionPageVM : SelectionPageVM
    {
    }

    /// <summary>
    /// Offers a fixed pair of consultation types; no request is made.
    /// </summary>
    public class ConsultationTypeBindingController : BaseSelectionController<ConsultationTypeSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            // The search field is hidden; the list never holds more than the two entries built in
            // LoadData.
            this.Frame.SearchField.Hide();
            this.Frame.ChangeableTitle.Text = "Выберите тип консультации";
            this.Frame.EmptyMessage.Text = "Нет доступного типа консультации";
        }

        protected override void LoadData(CancellationToken cancellationToken)
        {
            this.Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>()
            {
                new TitleWithLabelItemVM("Первичная консультация")
                .WithPart(new GarvizaConsultationTypeItemPart(GarvizaConsultationType.PRIMARY)),

                new TitleWithLabelItemVM("Повторная консультация")
                .WithPart(new GarvizaConsultationTypeItemPart(GarvizaConsultationType.SECONDARY))
            };
        }

        /// <summary>
        /// Only works for items carrying a GarvizaConsultationTypeItemPart, which both items from
        /// LoadData do.
        /// </summary>
        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            // The chosen type is stored under GARVIZA_CONSULTATION_TYPE before the scenario
            // completes.
            this.Frame.Scenario.Set("GARVIZA_CONSULTATION_TYPE", itemVM.As<GarvizaConsultationTypeItemPart>().ConsultationType);
            this.Frame.Scenario.Complete(this.Frame);
        }
    }
}
