/*
 * Builds the personal-data list from the session's user data and rebuilds it on pull-to-refresh,
 * on sign-in, and on cache updates of the signed-in user. ReloadData is the single entry point: on
 * the UI thread it hides the sign-in button when signed in, builds rows in the fixed order main,
 * address, phone and OMS or clears the list when there is no data, then ends the pull spinner.
 * Cache tracking follows one user id at a time and is released in Unbind. The edit rows open the
 * address, phone and OMS pages through Scenarios.
 */
using SolmeTix;
using Garviza.Api;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using System.Security;
using System.Collections.Generic;

namespace Garviza.SaaS.Core.ViewModels
{
    public class PersonalDataBindingController : FrameController<PersonalDataPageVM>
    {
        /// <summary>
        /// Set once subscribed to the updates of the user whose id is kept below.
        /// </summary>
        bool _trackingUser = false;
        /// <summary>
        /// The id used to subscribe, kept so that unsubscribing passes the same id.
        /// </summary>
        string _trackedUserId;
        /// <summary>
        /// Read from the session on each access, so it reflects the current user at the moment of
        /// each use.
        /// </summary>
        UserDTO PersonalData => CoreContext.SessionService.Data;

        protected override void Bind()
        {
            Frame.Authorization.Execute = OnAuthorizationClicked;

            ReloadData();
            Frame.Items.AttachEmptySourceFrame(Frame.EmptyMessage, CoreContext.SessionService.IsAutentificated);
            // Events are subscribed by name, with delegates matching their signatures.
            SubscribeOnEvent(Frame.Refreshable, "OnRefreshStarted", new System.Action(ReloadData));
            SubscribeOnEvent(CoreContext.SessionService, "Authentificated", new System.Action<SecureString, UserDTO>(OnAuthentificated));

            StartUserTrackingIfNeeded();
        }

        void StartUserTrackingIfNeeded()
        {
            // Tracking starts only when signed in; ReloadData calls this again so a later sign-in
            // starts it, or moves it to another user who signed in.
            if (CoreContext.SessionService.IsAutentificated && _trackedUserId != PersonalData.Id)
            {
                // The previous user's subscription is dropped before subscribing the new one, so
                // at most one is active. Example: while user A is tracked and user B signs in, A
                // is unsubscribed and B subscribed.
                if (_trackingUser)
                    CoreContext.LazyProvider.UnSubscribeOfUpdates<UserLOM>(_trackedUserId, OnUserUpdated);
                _trackingUser = true;
                _trackedUserId = PersonalData.Id;
                CoreContext.LazyProvider.SubscribeOnUpdates<UserLOM>(_trackedUserId, OnUserUpdated);
            }
        }

        protected override void Unbind()
        {
            if (_trackingUser)
            {
                // Unsubscribes with the id subscribed with, which holds after a sign-out too.
                CoreContext.LazyProvider.UnSubscribeOfUpdates<UserLOM>(_trackedUserId, OnUserUpdated);
            }

            base.Unbind();
        }

        /// <summary>
        /// Any update to the tracked user's cached object rebuilds the whole list; the id and data
        /// arguments are not used.
        /// </summary>
        void OnUserUpdated(object id, UserLOM data)
        {
            ReloadData();
        }

        void OnAuthentificated(SecureString token, UserDTO data)
        {
            ReloadData();
        }

        void ReloadData()
        {
            RunOnUIThread(() =>
            {
                Frame.Authorization.SetHidden(CoreContext.SessionService.IsAutentificated);
                // Without user data the list is set to null, leaving the empty message frame to
                // show.
                if (PersonalData != null)
                {
                    List<ExtendedItemVM> items = CreateMainContent();
                    items = AddAddressContent(items);
                    items = AddPhoneContent(items);
                    items = AddOMSContent(items);
                    Frame.Items.DataSource = items.ToObservableCollection();
                    // Called after the rows are built, so a sign-in seen only through ReloadData
                    // still starts tracking.
                    StartUserTrackingIfNeeded();
                }
                else
                {
                    Frame.Items.DataSource = null;
                }

                // The spinner is ended on every reload, including ones not started by a pull.
                Frame.Refreshable.EndRefresh(result: true);
            });
        }

        /// <summary>
        /// Missing values show a dash. Sex shows a dash for Unknown, the male label for Male, and
        /// the female label for any other value.
        /// </summary>
        List<ExtendedItemVM> CreateMainContent()
        {
            return new List<ExtendedItemVM>
            {
                new FillDividerItemVM(),
                new TitleWithLabelItemVM("Фамилия", PersonalData.LastName.ToDashIfNull(), true),
                new TitleWithLabelItemVM("Имя", PersonalData.FirstName.ToDashIfNull(), true),
                new TitleWithLabelItemVM("Отчество", PersonalData.MiddleName.ToDashIfNull(), true),
                new FillDividerItemVM(),
                new TitleWithLabelItemVM("Дата рождения", PersonalData.BirthDate.ToDashIfNull(), true),
                new TitleWithLabelItemVM("Пол", (PersonalData.Sex == Gender.Unknown) ? "–" : ((PersonalData.Sex == Gender.Male) ? "Мужской" : "Женский"), true),
                new TitleWithLabelItemVM("СНИЛС", PersonalData.Snils.ToDashIfNull(), true),
                new TitleWithLabelItemVM("Email", PersonalData.Email.ToDashIfNull(), true)
            };
        }


        /// <summary>
        /// With no address, the edit row hides its message and disables its hint, and no detail
        /// rows follow; otherwise six detail rows follow, with Region shown as is and the rest
        /// dashed when missing.
        /// </summary>
        public List<ExtendedItemVM> AddAddressContent(List<ExtendedItemVM> items)
        {
            items.Add(new FillDividerItemVM());

            bool isAddressEmpty = PersonalData.Address.IsNull();

            items.Add(new PersonalDataEditItemVM(
                "Укажите адрес для вызова участкового врача на дом",
                "Адрес",
                ShowAddressPage,
                hideMessage: isAddressEmpty, 
                showDivider: true,
                hintDisable: isAddressEmpty
                ));

            if (!isAddressEmpty)
            {
                items.Add(new TitleWithLabelItemVM("Регион", PersonalData.Address.Region));
                items.Add(new TitleWithLabelItemVM("Город", PersonalData.Address.City.ToDashIfNull()));
                items.Add(new TitleWithLabelItemVM("Улица", PersonalData.Address.Street.ToDashIfNull()));
                items.Add(new TitleWithLabelItemVM("Номер дома", PersonalData.Address.House.ToDashIfNull()));
                items.Add(new TitleWithLabelItemVM("Корпус", PersonalData.Address.Housing.ToDashIfNull()));
                items.Add(new TitleWithLabelItemVM("Номер квартиры", PersonalData.Address.Apartment.ToDashIfNull()));
            }
            return items;
        }

        /// <summary>
        /// A null or empty phone shows the placeholder title with a divider; a set phone becomes
        /// the row title with no divider.
        /// </summary>
        List<ExtendedItemVM> AddPhoneContent(List<ExtendedItemVM> items)
        {
            items.Add(new FillDividerItemVM());

            bool isPhoneEmpty = PersonalData.Phone.IsNullOrEmpty();
            string phone = isPhoneEmpty ? "Номер телефона" : PersonalData.Phone;

            items.Add(new PersonalDataEditItemVM(
                "Укажите номер телефона чтобы врач смог с вами связаться", 
                phone, 
                ShowPhonePage,
                hideMessage: true,
                showDivider: isPhoneEmpty,
                hintDisable: true
                ));

            return items;
        }

        /// <summary>
        /// Same pattern as the phone row, keyed on whether the OMS object is null and showing its
        /// number when present.
        /// </summary>
        List<ExtendedItemVM> AddOMSContent(List<ExtendedItemVM> items)
        {
            items.Add(new FillDividerItemVM());

            bool isOMSEmpty = PersonalData.Oms.IsNull();
            string oms = isOMSEmpty ? "Номер полиса ОМС" : PersonalData.Oms.Number;

            items.Add(new PersonalDataEditItemVM(
                "Укажите номер полиса ОМС чтобы пользоваться услугами государственных клиник", 
                oms,
                ShowOMSPage,
                hideMessage: true,
                showDivider: isOMSEmpty,
                hintDisable: true
            ));

            return items;
        }

        void OnAuthorizationClicked()
        {
            // The sign-in page is asked to go back when it closes; a successful sign-in then
            // rebuilds this list through OnAuthentificated.
            CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ShouldGoForward, null, bundle =>
            {
                bundle.SetBool("ShouldGoBackOnClosing", true);
            });
        }

        void ShowAddressPage()
        {
            Scenarios.ShowAddressPage(Frame);
        }

        void ShowPhonePage()
        {
            Scenarios.ShowAddPhonePage(Frame);
        }

        void ShowOMSPage()
        {
            Scenarios.ShowOMSPage(Frame);
        }
    }
}
