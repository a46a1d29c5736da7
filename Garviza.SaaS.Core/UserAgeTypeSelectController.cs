/*
 * Patient-type selection step. It lists one row for each type the scenario allows and completes
 * the scenario with the picked type under USER_AGE_TYPE. The allowed set is a flags value, so any
 * mix of Adult, OtherAdult and Child gives rows in that fixed order.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using System.Threading;
using System.Collections.ObjectModel;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class UserAgeTypeBindingController : BaseSelectionController<UserAgeTypeSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();
            Frame.SearchField.Hide();
            Frame.ChangeableTitle.Text = "Выберите пациента";
            Frame.EmptyMessage.Text = "Нет доступных пациентов";
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            // Every row gets a UserTypeItemPart in LoadData, and that part is how the click
            // recovers the type.
            Frame.Scenario.Complete(Frame, "USER_AGE_TYPE", itemVM.As<UserTypeItemPart>().UserAgeType);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            // A fresh collection is set before adding, so a refresh never duplicates rows. For
            // example, Adult|Child gives two rows, Adult first and then Child.
            Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>();
            var chois = Frame.Scenario.GetUserAgeTypeForChoice();

            if (chois.HasFlag(UserAgeType.Adult))
                Frame.Items.DataSource.Add(new SingleTitleWithImageItemVM().WithPart(new UserTypeItemPart(UserAgeType.Adult)));

            if (chois.HasFlag(UserAgeType.OtherAdult))
                Frame.Items.DataSource.Add(new SingleTitleWithImageItemVM().WithPart(new UserTypeItemPart(UserAgeType.OtherAdult)));

            if (chois.HasFlag(UserAgeType.Child))
                Frame.Items.DataSource.Add(new SingleTitleWithImageItemVM().WithPart(new UserTypeItemPart(UserAgeType.Child)));
        }
    }

    [UseBaseTypeForName]
    public class UserAgeTypeSelectionPageVM : SelectionPageVM
    {
    }
}
