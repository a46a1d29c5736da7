/*
 * Builds and validates the personal data form for another adult or a child. Bind fills the item
 * list, links each input's value into the frame under a string key, and registers a validator for
 * each required key. The Next button, a click on its row, and ChainInputs all lead to
 * OnNextButtonClick. That method runs the validators in registration order and, if all pass, reads
 * the keyed values back into a PatientSO and completes the scenario with it under "PATIENT".
 */
using System;
using SolmeTix;
using System.Linq;
using System.Collections.Generic;
using Garviza.Api;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class FillPersonalDataBindingController : DataController<FillPersonalDataPageVM>
    {
        /// <summary>
        /// Each validator returns true when its field is filled and shows a notification when it is
        /// not.
        /// </summary>
        readonly List<Func<bool>> _validators = new List<Func<bool>>();
        const string NAME = "NAME";
        const string LAST_NAME = "LAST_NAME";
        const string MIDDLE_NAME = "MIDDLE_NAME";
        const string SEX = "SEX";
        const string BIRTHDAY = "BIRTHDAY";
        const string SNILS = "SNILS";
        const string OMS = "OMS";
        const string DMS = "DMS";

        ItemWithButtonItemVM _nextButton;
        GenderChoiseItemVM _gender;
        TitleWithTextFieldItemVM _lName, _fName, _mName, _snils, _oms;
        TitleWithCalendarAndTextFieldItemVM _birthday;
        protected override void Bind()
        {
            // Only the OtherAdult flag selects the adult wording; any other value, including None,
            // gives the child wording.
            Frame.ChangeableTitle.Text = Frame.UserAgeTypeFlags.HasFlag(UserAgeType.OtherAdult) ? "Персональные данные взрослого" : "Персональные данные ребенка";

            // The fields are assigned inline so that the Link, validator and input-chain code
            // below can reach them. List order sets both screen order and focus order.
            Frame.Items.DataSource = new ExtendedItemVM[] {
                new FillDividerItemVM(),
                _lName = new TitleWithTextFieldItemVM("Фамилия", "Введите фамилию"),
                _fName = new TitleWithTextFieldItemVM("Имя", "Введите имя"),
                _mName = new TitleWithTextFieldItemVM("Отчество", "Введите отчество"),
                new DividerWithLabelItemVM(Frame.UserAgeTypeFlags.HasFlag(UserAgeType.OtherAdult) ? "Укажите пол другого взрослого" : "Укажите пол ребенка"),
                _gender = new GenderChoiseItemVM(),
                new FillDividerItemVM(),
                _birthday = new TitleWithCalendarAndTextFieldItemVM("Дата рождения", "Введите дату рождения"),
                new FillDividerItemVM(),
                _snils = new TitleWithTextFieldItemVM("СНИЛС", "Введите СНИЛС"),
                new FillDividerItemVM(),
                _oms = new TitleWithTextFieldItemVM("Номер полиса ОМС", "Введите номер полиса ОМС"),
                _nextButton = new ItemWithButtonItemVM("Далее"),
            }.ToObservableCollection();

            // SNILS and OMS take only digits.
            _snils.Text.InputType = InputType.NumericText;
            _oms.Text.InputType = InputType.NumericText;

            // Link stores each input's value in the frame under its key. The validators and
            // OnNextButtonClick read it back with Frame.Get.
            Link(() => _fName.Text.Text, "Active", NAME);
            Link(() => _lName.Text.Text, "Active", LAST_NAME);
            Link(() => _mName.Text.Text, "Active", MIDDLE_NAME);
            Link(() => _birthday.Date.SelectedDate, "SelectedDate", BIRTHDAY);
            // Sex comes from the checkbox state as a bool?, and it has no validator, so an unset
            // choice is still submitted.
            Link(() => _gender.CheckBox.Checked, "Checked", SEX);
            Link(() => _snils.Text.Text, "Active", SNILS);
            Link(() => _oms.Text.Text, "Active", OMS);

            AddValidator<string>(LAST_NAME, value => value.IsNullOrEmpty(), "Поле с фамилией не заполнено");
            AddValidator<string>(NAME, value => value.IsNullOrEmpty(), "Поле с именем не заполнено");
            AddValidator<string>(MIDDLE_NAME, value => value.IsNullOrEmpty(), "Поле с отчеством не заполнено");
            AddValidator<DateTime?>(BIRTHDAY, value => value == null, "Поле с датой рождения не заполнено");
            AddValidator<string>(SNILS, value => value.IsNullOrEmpty(), "Поле со снилсом не заполнено");
            AddValidator<string>(OMS, value => value.IsNullOrEmpty(), "Поле со ОМС не заполнено");

            // Only the text fields are chained, in list order: last name, first name, middle name,
            // SNILS, OMS. Birthday and gender are left out.
            this
           .ChainInputs(
               EditorRequestType.ConsequentialFocus, OnNextButtonClick,
               Frame.Items.DataSource.OfType<TitleWithTextFieldItemVM>().Select(x => x.Text).ToArray());

            _nextButton.Command.Execute = OnNextButtonClick;

            Frame.Items.ItemClick = OnItemClick;
        }

        void OnItemClick(ExtendedItemVM itemVM)
        {
            // Only the button row reacts to item clicks; clicks on other rows are ignored.
            var item = itemVM.As<ItemWithButtonItemVM>();
            if (item == null)
                return;

            item.Command.Execute();
        }

        void AddValidator<T>(string key, Func<T, bool> check, string message)
        {
            _validators.Add(() =>
            {
                // The value is read when the validator runs, so it reflects the current input.
                var isMissing = check(Frame.Get<T>(key));

                if (isMissing)
                {
                    Frame.SimpleInteractions.ShowFastNotification(message);
                }

                return !isMissing;
            });
        }

        void OnNextButtonClick()
        {
            // Any stops at the first failing validator, so each click shows one notification, for
            // the first empty field in the order last name, first name, middle name, birthday,
            // SNILS, OMS.
            if (_validators.Any(x => !x()))
                return;

            var patient = new PatientSO()
            {
                FirstName = GetInfo(NAME),
                LastName = GetInfo(LAST_NAME),
                MiddleName = GetInfo(MIDDLE_NAME),
                Snils = GetInfo(SNILS),
                BirthdayDate = Frame.Get<DateTime?>(BIRTHDAY).Value,
                SexEnum = Frame.Get<bool?>(SEX).OfValue(Gender.Unknown, Gender.Male, Gender.Female),
                OmsNumber = GetInfo(OMS)
            };

            Frame.Scenario.Complete(Frame, "PATIENT", patient);
        }

        string GetInfo(string key)
        {
            return Frame.Get<string>(key);
        }

        protected override void Unbind()
        {
            // Editing is switched off so the keyboard does not stay open after the page is
            // unbound.
            Frame.Keyboard.Editing = false;
            base.Unbind();
        }
    }
}
