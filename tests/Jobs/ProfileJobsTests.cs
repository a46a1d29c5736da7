/*
 * Exercises the profile tab and personal area for a signed-in user and for a guest. It checks
 * which buttons show, the personal data list, edits of phone, address and OMS number, the medical
 * card link and the update page. ProfileTab and Field are internal and also used by the directory
 * and navigation tests. The private helpers chain from the profile tab to the personal area and on
 * to personal data, and pick rows out of that list by title or by position among the edit rows.
 * Saved edits are checked by waiting for the personal data list to show the new value.
 */
using System;
using System.Linq;
using Android.App;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    public class ProfileJobsTests
    {
        [Fact]
        public void TheProfileTabShowsItsButtonsBySignInStateAndTheAppsFlags()
        {
            var profile = ProfileTab(App.SignedIn());
            Assert.True(profile.LogoutCommand.Exists);
            Assert.False(profile.LoginCommand.Exists);
            // The portal's GetApp turns every flag on.
            Assert.True(profile.DistrictCommand.Exists && profile.DoctorScheduleCommand.Exists && profile.MedicalOrganizationsCommand.Exists
                && profile.ServicesRenderedCommand.Exists && profile.RegionCommand.Exists);

            // The second half signs out and skips login to reach the guest's profile tab, where
            // the login and logout buttons swap.
            var main = App.SignedOut();
            App.Press(main.SkipLogin);
            profile = ProfileTab(App.Page<TabsPageVM>());
            Assert.False(profile.LogoutCommand.Exists);
            Assert.True(profile.LoginCommand.Exists);
        }

        [Fact]
        public void TheProfileTabsLoadingOverlayTakesTaps()
        {
            var profile = ProfileTab(App.SignedIn());
            // The profile tab's Android view is found by its binding to the view model, and its
            // loading indicator must be clickable so that it takes taps itself.
            var view = App.Content().Single(x => FrameBinder.GetBindedFrame(x) == profile);
            Assert.True(view.FindViewById(Garviza.SaaS.Android.Resource.Id.LoadingIndicator).Clickable);
        }

        [Fact]
        public void PersonalDataShowsTheSessionUsersFieldsAndAGuestIsAskedToSignIn()
        {
            var data = PersonalData(App.SignedIn());
            Assert.Equal("Иванов", Label(data, "Фамилия"));
            Assert.Equal("02.07.1991", Label(data, "Дата рождения"));
            Assert.Equal("Мужской", Label(data, "Пол"));
            // A field with no value is shown as a dash.
            Assert.Equal("–", Label(data, "Корпус"));
            Assert.Equal("Подольск", Label(data, "Город"));
            // The three edit rows must come in this order (address, phone, OMS), which is the
            // order that Edit's indexes 0, 1 and 2 rely on.
            var prompts = data.Items.DataSource.OfType<PersonalDataEditItemVM>().Select(x => x.Message.Text).ToList();
            Assert.Equal(new[]
            {
                "Укажите адрес для вызова участкового врача на дом",
                "Укажите номер телефона чтобы врач смог с вами связаться",
                "Укажите номер полиса ОМС чтобы пользоваться услугами государственных клиник",
            }, prompts);
            Assert.False(data.Authorization.Exists);
            // Signed out with the page open, the app goes on to the main page.
            App.Run(() => CoreContext.SessionService.Logout());
            App.Page<MainPageVM>();

            var main = App.SignedOut();
            App.Press(main.SkipLogin);
            data = PersonalData(App.Page<TabsPageVM>());
            Assert.True(data.Authorization.Exists);
            // A guest gets the authorization button and no item list at all: the data source is
            // null, not empty.
            Assert.Null(data.Items.DataSource);
        }

        [Fact]
        public void EditingThePhoneSavesItOnThePortalAndRefreshesPersonalData()
        {
            var data = PersonalData(App.SignedIn());
            App.Press(Edit(data, 1).EditCommand);
            var page = App.Page<AddTelephoneNumberPageVM>();
            var field = (TitleWithTextFieldItemVM)page.Items.DataSource[1];
            // The middle three digits are random from 100 to 998, since the upper bound of Next is
            // exclusive.
            var phone = "+7 (900) " + new Random().Next(100, 999) + "-11-22";
            App.Type(field.Text, phone);
            Assert.Equal("Подтвердить", page.NextCommandBlue.Text);
            App.Press(page.NextCommandBlue);

            App.Page<PersonalDataPageVM>();
            // The saved phone comes back as a plus followed by its digits alone, so +7 (900)
            // 123-11-22 becomes +79001231122.
            var stripped = "+" + new string(phone.Where(char.IsDigit).ToArray());
            Assert.True(StartedApp.WaitFor(() => Edit(data, 1).Hint.Text == stripped));
        }

        [Fact]
        public void EditingTheAddressAndOmsSavesThemAndTheirChecksStopBadInput()
        {
            var data = PersonalData(App.SignedIn());
            App.Press(Edit(data, 0).EditCommand);
            var form = App.Page<InputFormPageVM>();
            Assert.Equal("Подтвердить", form.ActionButton.Text);
            var house = Field(form, "Номер дома");
            // An empty house number is expected to raise a dialog naming that field, leaving the
            // form open for the retry.
            App.Type(house.Text, "");
            App.Press(form.ActionButton);
            App.Dialog("\"Номер дома\"", DialogButtonType.Positive);
            // Next(1, 99) gives a house number from 1 to 98.
            var number = new Random().Next(1, 99).ToString();
            App.Type(house.Text, number);
            App.Press(form.ActionButton);
            App.Page<PersonalDataPageVM>();
            Assert.True(StartedApp.WaitFor(() => Label(data, "Номер дома") == number));

            App.Press(Edit(data, 2).EditCommand);
            var oms = App.Page<AddOmsPageVM>();
            var omsField = (TitleWithTextFieldItemVM)oms.Items.DataSource[1];
            // With fifteen digits the confirm button must stay hidden.
            App.Type(omsField.Text, "123456789012345");
            Assert.False(oms.NextCommandBlue.Exists);
            // An eight-digit prefix plus a random number that always has eight digits gives
            // sixteen digits, which makes the confirm button appear.
            var omsNumber = "50000000" + new Random().Next(10000000, 99999999);
            App.Type(omsField.Text, omsNumber);
            Assert.True(oms.NextCommandBlue.Exists);
            App.Press(oms.NextCommandBlue);
            App.Page<PersonalDataPageVM>();
            Assert.True(StartedApp.WaitFor(() => Edit(data, 2).Hint.Text == omsNumber));
        }

        [Fact]
        public void APhoneOfTooFewDigitsIsRefused()
        {
            var data = PersonalData(App.SignedIn());
            App.Press(Edit(data, 1).EditCommand);
            var page = App.Page<AddTelephoneNumberPageVM>();
            // The text 1-2-3 holds only three digits, so the confirm press must raise the
            // incorrect-number dialog and keep the phone page current.
            App.Type(((TitleWithTextFieldItemVM)page.Items.DataSource[1]).Text, "1-2-3");
            App.Press(page.NextCommandBlue);
            App.Dialog("Номер телефона введен некорректно", DialogButtonType.Positive);
            Assert.IsType<AddTelephoneNumberPageVM>(CoreContext.GlobalNavigationManager.CurrentPageVM);
        }

        [Fact]
        public void TheMedicalCardShowsTheIemkPageFromGetApp()
        {
            var area = PersonalArea(App.SignedIn());
            App.Press(area.MedCardCommand);
            var card = App.Page<MedECardPageVM>();
            Assert.Equal(new Uri("https://iemk.example/patient-card"), card.MedCardWeb.Url);
        }

        [Fact]
        public void TheMedicalCardIsUnavailableWithoutAnIemkUrl()
        {
            var area = PersonalArea(App.SignedIn());
            // The URL is saved and restored in finally because CoreContext.Features outlives this
            // test.
            var url = CoreContext.Features.IemkURL;
            // As before any GetApp gave one.
            CoreContext.Features.IemkURL = null;
            try
            {
                App.Press(area.MedCardCommand);
                App.Dialog("Электронная медицинская карта недоступна.", DialogButtonType.Positive);
                // After the unavailable-card dialog, the personal area stays current.
                Assert.IsType<PersonalAreaPageVM>(CoreContext.GlobalNavigationManager.CurrentPageVM);
            }
            finally
            {
                CoreContext.Features.IemkURL = url;
            }
        }

        [Fact]
        public void TheUpdatePagesButtonOpensTheStore()
        {
            App.CloseDialogs();
            // The update page is opened directly with the mandatory flag in its bundle, and with
            // that flag set the skip button must be hidden.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<UpdateApplicationPageVM>(bundle => bundle.SetBool("IsMandatoryUpdate", true)));
            var page = App.Page<UpdateApplicationPageVM>();
            Assert.True(StartedApp.WaitFor(() => page.Message.Text != null));
            Assert.False(page.SkipUpdate.Exists);
            App.Press(page.UpdateApp);
            // Pressing update must leave an intent in Context.OutsideIntents whose data starts
            // with the store's details scheme.
            Assert.Contains(Android.Content.Context.OutsideIntents, x => x.Data?.ToString().StartsWith("market://details?id=") == true);
        }

        /// <summary>
        /// Takes the third tab as the profile and waits until it is bound to a view and its
        /// personal-area command has an Execute handler. It then passes an empty action through
        /// App.Run before returning the profile.
        /// </summary>
        internal static ProfilePageVM ProfileTab(TabsPageVM tabs)
        {
            var profile = (ProfilePageVM)tabs.Pages.DataSource[2];
            Assert.True(StartedApp.WaitFor(() => FrameBinder.IsBound(profile) && profile.PersonalAreaCommand.Execute != null));
            App.Run(() => { });
            return profile;
        }

        private static PersonalAreaPageVM PersonalArea(TabsPageVM tabs)
        {
            App.Press(ProfileTab(tabs).PersonalAreaCommand);
            return App.Page<PersonalAreaPageVM>();
        }

        private static PersonalDataPageVM PersonalData(TabsPageVM tabs)
        {
            App.Press(PersonalArea(tabs).PersonalDataCommand);
            var data = App.Page<PersonalDataPageVM>();
            // The wait takes a second argument of 5 and its result is not asserted, so a list that
            // never fills fails later, at the lookups in Label or Edit.
            StartedApp.WaitFor(() => data.Items.DataSource?.Count > 0, 5);
            return data;
        }

        private static string Label(PersonalDataPageVM data, string title)
        {
            // First throws when no label row has the title.
            return data.Items.DataSource.OfType<TitleWithLabelItemVM>().First(x => x.Title.Text == title).Label.Text;
        }

        private static PersonalDataEditItemVM Edit(PersonalDataPageVM data, int index)
        {
            // Only edit rows are counted by ElementAt, so index 0 is the address, 1 the phone and
            // 2 the OMS number, following the prompt order.
            return data.Items.DataSource.OfType<PersonalDataEditItemVM>().ElementAt(index);
        }

        internal static TitleWithTextFieldItemVM Field(InputFormPageVM form, string title)
        {
            // The lookup is by the row's visible title, and First throws when no text-field row
            // has it.
            return form.Items.DataSource.OfType<TitleWithTextFieldItemVM>().First(x => x.Title.Text == title);
        }
    }
}
