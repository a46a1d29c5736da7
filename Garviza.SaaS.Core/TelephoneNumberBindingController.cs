/*
 * Phone-number step of a patient scenario, offering the session user's own number or another one.
 * Choosing the own number writes it into the scenario's PATIENT object and completes the step.
 * Choosing another opens AddTelephoneNumberPageVM within the same scenario. Search is hidden, and
 * the list always holds exactly these two rows.
 */
using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core.ViewModels;
using Garviza.Api;
using System.Threading;


using SolmeTix.LazyProvider;
using System.Collections.ObjectModel;
using SolmeTix.Device;

using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class TelephoneNumberBindingController : BaseSelectionController<TelephoneNumberSelectionPageVM>
    {
        TitleWithLabelItemVM _myNumberItemVM;
        TitleWithLabelItemVM _otherNumberItemVM;
        protected override void Bind()
        {
            // base.Bind runs first, so LoadData has already filled the list before the search
            // field is hidden and the texts are set.
            base.Bind();
            Frame.SearchField.Hide();
            Frame.ChangeableTitle.Text = "Укажите номер телефона";
            Frame.EmptyMessage.Text = "Нет доступных вариантов";
        }
        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            (itemVM as TitleWithLabelItemVM)?.Command.Execute.Invoke();
        }
        protected override void LoadData(CancellationToken cancelationToken)
        {
            // The rows are rebuilt on every load, including pull-to-refresh, so the number shown
            // follows the current session data.
            _myNumberItemVM = new TitleWithLabelItemVM("Мой номер телефона", CoreContext.SessionService.Data.Phone);
            _myNumberItemVM.Command.Execute = OnMyNumberClick;

            _otherNumberItemVM = new TitleWithLabelItemVM("Другой номер телефона");
            _otherNumberItemVM.Command.Execute = OnOtherNumberClick;
            Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>() { _myNumberItemVM, _otherNumberItemVM };
        }

        void OnOtherNumberClick()
        {
            Frame.Scenario.Show<AddTelephoneNumberPageVM>(Frame.GlobalNavigationManager);
        }

        void OnMyNumberClick()
        {
            Frame.Scenario.Update("PATIENT", (PatientSO x) => { x.Phone = CoreContext.SessionService.Data.Phone; });
            Frame.Scenario.Complete(Frame);
        }
    }

    [UseBaseTypeForName]
    public class TelephoneNumberSelectionPageVM : SelectionPageVM
    {
    }
}
