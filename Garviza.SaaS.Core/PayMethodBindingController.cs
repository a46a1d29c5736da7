using System.Collections.ObjectModel;
using System.Threading;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class PayMethodBindingController : BaseSelectionController<PayMethodSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();
            Frame.SearchField.Hide();

            Frame.ChangeableTitle.Text = "Способ получения";
            Frame.EmptyMessage.Text = "Нет доступных способов";
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            // Starts from an empty list each load, so reloading does not duplicate entries.
            Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>();

            // The scenario's pay method type is a flag set; each allowed method becomes one row,
            // in the order OMS, DMS, CHARGEABLE. If no flag is set, the empty message shows.
            CheckAndShowItems(PayMethodType.OMS);
            CheckAndShowItems(PayMethodType.DMS);
            CheckAndShowItems(PayMethodType.CHARGEABLE);
        }

        private void CheckAndShowItems(PayMethodType payMethodType)
        {
            if (Frame.Scenario.GetPayMethodType().HasFlag(payMethodType))
                Frame.Items.DataSource.Add(new SingleTitleWithImageItemVM().WithPart(new PayMethodItemPart(payMethodType)));
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            Frame.Scenario.Complete(Frame, "PAY_METHOD_TYPE", itemVM.As<PayMethodItemPart>().Method);
        }
    }
}
