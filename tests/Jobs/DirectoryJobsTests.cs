/*
 * Drives the app through its directory screens the way a user would. It covers the district search
 * by address, the path from clinic to specialization to doctor to schedule, and the
 * medical-organizations list, map, info page and filter. Most tests start from the profile tab of
 * a signed-in session, press commands, and read the page view model that App.Page gives back next.
 * They use StartedApp.WaitFor wherever data arrives later. The private helpers at the end share
 * the opening steps: MedicalOrganizations and DistrictForm open their pages, Type fills the four
 * address fields, and Item waits for a titled row on a selection page.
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
    public class DirectoryJobsTests
    {
        [Fact]
        public void TheDistrictSearchFindsTheAddressesDistrictsAndTheirDoctorsSchedule()
        {
            var form = DistrictForm();
            Type(form, "Московская область", "Подольск", "ул. Кирова", "10");
            App.Press(form.ActionButton);
            // The search raises a prompt offering to save the typed address as home, and the test
            // answers it negatively before taking the districts page.
            App.Dialog("Сохранить как мой домашний адрес?", DialogButtonType.Negative);

            var districts = App.Page<ClinicDistrictsPageVM>();
            // The count is awaited rather than read at once because the districts fill in after
            // the page opens, and exactly two are expected for this address.
            Assert.True(StartedApp.WaitFor(() => districts.Districts.DataSource.Count == 2));
            var first = districts.Districts.DataSource[0];
            Assert.Equal("Участок №7", first.District.Text);
            Assert.Equal("Подольская городская поликлиника № 1", first.ClinicName.Text);
            // With districts present, the empty-state message must not be shown.
            Assert.False(districts.EmptyMessage.Exists);

            // Clicking a district row opens a schedule, which must carry the same doctor name that
            // the row showed.
            App.Run(() => districts.Districts.ItemClick(first));
            var schedule = App.Page<DoctorSchedulePageVM>();
            Assert.Equal(first.DoctorName.Text, schedule.DoctorName.Text);
            Assert.True(StartedApp.WaitFor(() => schedule.Schedules.DataSource.Count > 0));
        }

        [Fact]
        public void TheDistrictSearchNeedsTheAddressAndSaysWhenNoDistrictServesIt()
        {
            var form = DistrictForm();
            // The street is left empty on the first try, so the press is expected to raise a
            // dialog naming the street field in quotes. The dialog is closed with its positive
            // button, which leaves the form open for the second try.
            Type(form, "Тверская область", "Тверь", "", "3");
            App.Press(form.ActionButton);
            App.Dialog("\"Улица\"", DialogButtonType.Positive);

            // Type fills all four fields again, this time with a street, so the same form now gets
            // past its check and searches.
            Type(form, "Тверская область", "Тверь", "Тверской проспект", "3");
            App.Press(form.ActionButton);
            App.Dialog("Сохранить как мой домашний адрес?", DialogButtonType.Negative);
            var districts = App.Page<ClinicDistrictsPageVM>();
            // Waiting for the message to appear and the loading indicator to go keeps the test
            // from reading the message while the search is still running.
            Assert.True(StartedApp.WaitFor(() => districts.EmptyMessage.Exists && !districts.LoadingIndicator.Exists));
            Assert.Equal("Нет доступных участков", districts.EmptyMessage.Text);
        }

        [Fact]
        public void TheDoctorsDirectoryGoesFromClinicToSpecializationToDoctorToSchedule()
        {
            // Here the clinics come from the doctor-schedule command rather than a district, so
            // the chain runs through three selection pages.
            App.Press(ProfileJobsTests.ProfileTab(App.SignedIn()).DoctorScheduleCommand);
            var clinics = App.Page<ClinicSelectionPageVM>();
            var clinic = Item(clinics, "Подольская городская поликлиника № 1");
            // A search narrows the clinics; cleared, it lists them all again.
            var all = App.Run(() => clinics.Items.VisibleItems.Count());
            // Each pair is a search text and the visible count expected after it: one match for
            // the town name, then the full count taken before searching, so clearing the search
            // must restore the whole list.
            foreach (var (search, count) in new[] { ("Подольская", 1), ("", all) })
            {
                App.Type((TextEditorFrame)clinics.SearchField, search);
                App.Run(() => clinics.SearchField.KeyUp());
                Assert.Equal(count, App.Run(() => clinics.Items.VisibleItems.Count()));
            }
            // The clinic row was found before the search, and clicking it after the search is
            // cleared still leads to that clinic's specializations.
            App.Run(() => clinics.Items.ItemClick(clinic));
            var specializations = App.Page<SpecializationSelectionPageVM>();
            var therapist = Item(specializations, "Терапевт");
            App.Run(() => specializations.Items.ItemClick(therapist));
            var doctors = App.Page<DoctorSelectionPageVM>();
            StartedApp.WaitFor(() => doctors.Items.DataSource.Count > 0);
            // The first doctor row is cast to TitleWithLabelItemVM so its title can be compared
            // with the schedule's doctor name. The wait above is not asserted, so an empty list
            // shows up here as an indexing failure.
            var doctor = (TitleWithLabelItemVM)doctors.Items.DataSource[0];
            App.Run(() => doctors.Items.ItemClick(doctor));
            var schedule = App.Page<DoctorSchedulePageVM>();
            Assert.Equal(doctor.Title.Text, schedule.DoctorName.Text);
            Assert.True(StartedApp.WaitFor(() => schedule.Schedules.DataSource.Count > 0));
        }

        [Fact]
        public void MedicalOrganizationsAreListedSearchedAndShown()
        {
            var page = MedicalOrganizations();
            // Four organizations are expected. The list is shown and the map hidden at first,
            // though the map is already centred on the features' default location.
            Assert.True(StartedApp.WaitFor(() => page.Items.DataSource.Count == 4));
            Assert.True(page.Items.Exists);
            Assert.False(page.Map.Exists);
            Assert.Equal(CoreContext.Features.DefaultLocation, page.Map.Center);

            App.Type((TextEditorFrame)page.SearchField, "тверь");
            // Here the visible count is read right after typing the lower-case text, with no KeyUp
            // and no wait, unlike the clinic search.
            Assert.Equal(2, page.Items.VisibleItems.Count());

            App.Type((TextEditorFrame)page.SearchField, "скорой");
            // Single requires exactly one visible match, and its location is kept to compare with
            // the pin on the info page's map.
            var ambulance = page.Items.VisibleItems.Single();
            App.Run(() => page.Items.ItemClick(ambulance));
            var info = App.Page<MedicalOrganizationsInfoPageVM>();
            Assert.Equal("Станция скорой медицинской помощи", info.ClinicName.Text);
            // This organization shows the placeholder text for its telephone and has no button for
            // writing to the administrator.
            Assert.Equal("Отсутствует", info.TelephoneNumber.Text);
            Assert.Equal(ambulance.Location.Latitude, info.Map.DataSource.Single().Location.Latitude);
            Assert.False(info.WriteToAdministratorButton.Exists);
        }

        [Fact]
        public void TheInfoPagesPinShowsAsAMarkerWithTheLocationIcon()
        {
            // Open dialogs are closed before the info page is shown straight through the
            // navigation manager, with only a Location stored as JSON under the "Location" key of
            // its bundle.
            App.CloseDialogs();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MedicalOrganizationsInfoPageVM>(bundle => bundle.SetAsJson("Location", new Location(55.43, 37.54))));
            var pin = App.Page<MedicalOrganizationsInfoPageVM>().Map.DataSource.Single();
            // The Android map view in the current content must hold exactly one marker, bound back
            // to the same pin view model that the page's map data source holds.
            var marker = App.Content().OfType<Android.Gms.Maps.MapView>().Single().Map.Markers.Single();
            Assert.Same(pin, FrameBinder.GetBindedFrame(marker));
            // Latitude 55.43 and longitude 37.54 go into Location's constructor in that order and
            // must come out unchanged on the marker's Position.
            Assert.Equal((55.43, 37.54), (marker.Position.Latitude, marker.Position.Longitude));
            Assert.Equal(Garviza.SaaS.Android.Resource.Drawable.location, marker.Icon.ResourceId);
        }

        [Fact]
        public void TheMapSearchesAnAddressAndTheFilterOffersTypesAndCities()
        {
            var page = MedicalOrganizations();
            // The map's data source can still be null before loading, hence the null-conditional
            // operator; its four entries match the four listed organizations.
            Assert.True(StartedApp.WaitFor(() => page.Map.DataSource?.Count == 4));
            // Selecting segment 1 switches to the map view: the map and its search field appear
            // and the list goes away.
            App.Run(() => page.Segments.SelectedItemIndex = 1);
            Assert.True(StartedApp.WaitFor(() => page.Map.Exists && !page.Items.Exists && page.MapSearchingField.Exists));

            App.Type(page.MapSearchingField, "Тверской проспект");
            App.Run(() => page.MapSearchingField.RequestAction());
            // A centre that has moved away from the default location shows that the address search
            // has answered.
            Assert.True(StartedApp.WaitFor(() => page.Map.Center != CoreContext.Features.DefaultLocation));
            // The point "35.9176 56.8587" of the clinic on that street.
            Assert.Equal((56.8587, 35.9176), (page.Map.Center.Latitude, page.Map.Center.Longitude));

            App.Type(page.MapSearchingField, "Нигде");
            App.Run(() => page.MapSearchingField.RequestAction());
            // An address with no match is expected to raise a toast with the nothing-found text.
            App.Toast("По данному адресу ничего не найдено");

            // The filter page offers the four types and the portal's cities.
            App.Press(page.OpenFilterPageButton);
            var filter = App.Page<MedicalOrganizationsFilterPageVM>();
            // The four type rows and three city rows share one data source, which gives seven
            // rows.
            Assert.True(StartedApp.WaitFor(() => filter.Items.DataSource.Count == 4 + 3));
            Assert.Equal("Применить", filter.ApplyFilter.Text);

            // Applying a city reloads the list with its clinics and marks the filter as set.
            App.Run(() => filter.Items.DataSource.First(x => x.Title.Text == "Химки").CheckBox.Checked = true);
            // Applying the filter returns to the same organizations page instance rather than a
            // new one.
            App.Press(filter.ApplyFilter);
            Assert.Same(page, App.Page<MedicalOrganizationsPageVM>());
            // After the city is applied, one organization remains and the filter button is marked
            // Selected.
            Assert.True(StartedApp.WaitFor(() => page.Map.DataSource?.Count == 1 && page.OpenFilterPageButton.Selected));
            // The options menu item is looked up by resource id to check that it now shows the
            // filled filter drawable.
            var filterItem = (Android.Views.MenuItem)SolmeTix.Extended.Android.BindableApplication.CurrentActivity.OptionsMenu.FindItem(Garviza.SaaS.Android.Resource.Id.openFilterPageButton);
            Assert.Equal(Garviza.SaaS.Android.Resource.Drawable.FilterIcon_fill, filterItem.Icon);
        }

        /// <summary>
        /// Signs in, opens the medical organizations from the profile tab and returns that page,
        /// leaving the caller to wait for its data.
        /// </summary>
        private static MedicalOrganizationsPageVM MedicalOrganizations()
        {
            App.Press(ProfileJobsTests.ProfileTab(App.SignedIn()).MedicalOrganizationsCommand);
            return App.Page<MedicalOrganizationsPageVM>();
        }

        /// <summary>
        /// Reaches the district search through the address selection page by picking the
        /// other-address row. It checks that the form's action button carries the find-districts
        /// label before returning the form.
        /// </summary>
        private static InputFormPageVM DistrictForm()
        {
            App.Press(ProfileJobsTests.ProfileTab(App.SignedIn()).DistrictCommand);
            var addresses = App.Page<AddressSelectionPageVM>();
            var other = Item(addresses, "Другой адрес");
            App.Run(() => addresses.Items.ItemClick(other));
            var form = App.Page<InputFormPageVM>();
            Assert.Equal("Найти участки", form.ActionButton.Text);
            return form;
        }

        /// <summary>
        /// Each field is found by its visible title through ProfileJobsTests.Field, so a renamed
        /// title breaks every caller.
        /// </summary>
        private static void Type(InputFormPageVM form, string region, string city, string street, string house)
        {
            App.Type(ProfileJobsTests.Field(form, "Регион").Text, region);
            App.Type(ProfileJobsTests.Field(form, "Город").Text, city);
            App.Type(ProfileJobsTests.Field(form, "Улица").Text, street);
            App.Type(ProfileJobsTests.Field(form, "Номер дома").Text, house);
        }

        /// <summary>
        /// found is assigned inside the lambda so the row that ended the wait can be returned, and
        /// only TitleWithLabelItemVM rows are searched. If the wait gives up, the assertion message
        /// names the missing title and the page type.
        /// </summary>
        private static ExtendedItemVM Item(SelectionPageVM page, string title)
        {
            ExtendedItemVM found = null;
            Assert.True(StartedApp.WaitFor(() => (found = page.Items.DataSource.OfType<TitleWithLabelItemVM>().FirstOrDefault(x => x.Title.Text == title)) != null),
                $"no item \"{title}\" on {page.GetType().Name}");
            return found;
        }
    }
}
