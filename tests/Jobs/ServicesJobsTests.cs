/*
 * End-to-end tests of the patient's services tab, its archive and the list of rendered-service
 * costs, run through the app's view models against the portal with the App and StartedApp helpers.
 * ServicesTab is the shared starting point: it signs in, takes the services page from the tabs,
 * waits for it to bind, forces a refresh and returns only once the list holds items. Tests that
 * change data create an appointment through CoreContext.Api and wait for
 * BookingJobsTests.OnServicesTab to show it. They then change it through the portal or the UI and
 * poll until the tab no longer lists it. Guest tests skip sign-in instead of using ServicesTab.
 */
using System;
using System.Linq;
using Garviza.Api;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using SolmeTix;
using SolmeTix.Extended.Core;
using Xunit;

namespace Garviza.Tests
{
    public class ServicesJobsTests
    {
        /// <summary>
        /// The services tab of the signed-in patient once its list has loaded from the portal.
        /// </summary>
        internal static MedServicesPageVM ServicesTab()
        {
            var tabs = App.SignedIn();
            // Index 1 of the tab pages is taken to be the services page, so the cast throws if the
            // tab order changes.
            var services = (MedServicesPageVM)tabs.Pages.DataSource[1];
            // The refresh below is started only once the page is bound to its frame.
            Assert.True(StartedApp.WaitFor(() => FrameBinder.IsBound(services)));
            App.Run(() => services.Refreshable.StartRefresh());
            // Both conditions must hold together; the null-conditional Count makes a DataSource
            // that is not set yet read as false instead of throwing.
            Assert.True(StartedApp.WaitFor(() => !services.Refreshable.IsRefreshing && services.MedServices.DataSource?.Count > 0));
            return services;
        }

        [Fact]
        public void TheServicesTabListsActiveServicesByDateWithTheirStatus()
        {
            var services = ServicesTab();

            // The list is copied on the app thread, so the assertions below read one fixed
            // snapshot.
            var items = App.Run(() => services.MedServices.DataSource.ToList());
            Assert.Contains(items, x => x.StatusText.Text == "Заявка принята" && x.Specialization.Text == "Запись на прием");
            // Compares the dates with a sorted copy of themselves, so the list must be in
            // ascending date order; only date values are compared, so items with equal dates pass
            // in any order.
            Assert.Equal(items.Select(x => x.Date.Value).OrderBy(x => x), items.Select(x => x.Date.Value));
            Assert.DoesNotContain(items, x => x.Status.Value == MedServiceStatus.COMPLETED);

            // A service the clinic marks as rendered leaves the list.
            var slot = CoreContext.Api.GetAppointmentSchedule(default, Guid.NewGuid().ToString(), "doc-4", DateTime.Now, DateTime.Now.AddDays(30)).Result.Last();
            var created = CoreContext.Api.CreateAppointment(default, Guid.NewGuid().ToString(), slot.Id, null).Result;
            // Waits for the new service to reach the tab first, so its later disappearance can
            // only come from the status change.
            BookingJobsTests.OnServicesTab(x => x.As<MedServiceItemPart>().MedServiceId == created.Id);
            Portal.Staff("PUT", $"services/{created.Id}/status", new { Status = MedServiceStatus.COMPLETED });
            // The list is read inside App.Run on each poll, because it is changed on the app
            // thread.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => !services.MedServices.DataSource.Any(x => x.As<MedServiceItemPart>().MedServiceId == created.Id))));
        }
    
        [Fact]
        public void ItsCreatorCancelsAServiceAfterConfirming()
        {
            var services = ServicesTab();
            // A service booked elsewhere reaches the open tab through the socket.
            var slot = CoreContext.Api.GetAppointmentSchedule(default, Guid.NewGuid().ToString(), "doc-4", DateTime.Now, DateTime.Now.AddDays(30)).Result.Last();
            var created = CoreContext.Api.CreateAppointment(default, Guid.NewGuid().ToString(), slot.Id, null).Result;
            // The returned item is the tab's own row for the created service; it is clicked later
            // to open the info page.
            var item = BookingJobsTests.OnServicesTab(x => x.As<MedServiceItemPart>().MedServiceId == created.Id);
            Assert.StartsWith("Орлова М.П.", item.DoctorName.Text);

            // Seen by one who did not book it, an examination with no clinic yet shows the button disabled.
            var booked = App.Run(() => CoreContext.LazyProvider.GetObject<MedServiceLOM>(created.Id));
            // Saved so the service can be put back before the real cancellation below.
            var (by, clinic) = (booked.CreatedBy, booked.Clinic);
            App.Run(() => { booked.CreatedBy = "user-renewal"; booked.Type = MedServiceType.EXAMINATION; booked.Clinic = null; });
            App.Run(() => services.MedServices.ItemClick(item));
            var seen = App.Page<MedServiceInfoPageVM>();
            // The button must both exist and be disabled; a hidden button would fail this check.
            Assert.True(seen.CancelAppointment.Exists && seen.CancelAppointment.State == FrameState.Disabled);
            App.Back();
            // Waits for the tabs to return before restoring the fields, so the info page is closed
            // when they change.
            App.Page<TabsPageVM>();
            // With creator, type and clinic restored, the cancel button on the next info page is
            // expected to be usable.
            App.Run(() => { booked.CreatedBy = by; booked.Type = MedServiceType.Appointment; booked.Clinic = clinic; });

            App.Run(() => services.MedServices.ItemClick(item));
            var info = App.Page<MedServiceInfoPageVM>();
            Assert.Equal("Запись на прием", info.Title.Text);
            // The texts of all info rows are joined into one string, so the clinic name may sit in
            // any row.
            Assert.Contains("Подольская городская поликлиника № 1", App.Run(() => string.Join("\n", info.Items.DataSource.Select(BookingJobsTests.Texts))));
            App.Press(info.CancelAppointment);
            App.Dialog("Вы уверены, что хотите отменить запись?", Android.App.DialogButtonType.Positive);

            App.Page<TabsPageVM>();
            // The service must be gone both from the open tab and from the portal's own list of
            // services.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => !services.MedServices.DataSource.Any(x => x.As<MedServiceItemPart>().MedServiceId == created.Id))));
            Assert.DoesNotContain(CoreContext.Api.GetServices(default, null, -1, -1).Result, x => x.Id == created.Id);
        }

        [Fact]
        public void AGuestIsAskedToSignInToBookAndSeesNoServices()
        {
            App.Press(App.SignedOut().SkipLogin);
            var tabs = App.Page<TabsPageVM>();
            var services = (MedServicesPageVM)tabs.Pages.DataSource[1];
            // A guest's tab is checked at once, without waiting for a load.
            Assert.True(services.EmptyMessage.IsVisible());
            Assert.Equal("Нет активных услуг", services.EmptyMessage.Text);

            // For a guest the add button leads to the list of available services; booking from it
            // asks for sign-in.
            App.Press(services.AddMedServiceOrAuthorization);
            var available = App.Page<AvailableServicesPageVM>();
            BookingJobsTests.Press(available.MedServices, "Запись на приём");
            App.Dialog("Чтобы записаться на услугу, неоходимо авторизоваться. Открыть страницу авторизации?", Android.App.DialogButtonType.Positive);
            // The sign-in page is recognised as a MainPageVM with ShouldGoBackOnClosing set; the
            // message explains a failed wait.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => CoreContext.GlobalNavigationManager.FindView<MainPageVM>() is MainPageVM { ShouldGoBackOnClosing: true })), "the sign-in page is not shown");
        }

        [Fact]
        public void ChoosingAnotherRegionListsItsServices()
        {
            var services = ServicesTab();
            // Opens the region picker from the profile tab (index 2), clicks the named region,
            // accepts the city page's default and waits for the tabs.
            void Choose(string region)
            {
                App.Press(((ProfilePageVM)App.Page<TabsPageVM>().Pages.DataSource[2]).RegionCommand);
                var regions = App.Page<RegionSelectionPageVM>();
                BookingJobsTests.Press(regions.Regions, region);
                App.Press(regions.ChooseButton);
                App.Press(App.Page<CitySelectionPageVM>().ChooseButton);
                App.Page<TabsPageVM>();
            }
            try
            {
                Choose("Тверская область");
                // Success means the services of the clinic from the first region have left the
                // list after the switch.
                Assert.True(StartedApp.WaitFor(() => App.Run(() => !services.MedServices.DataSource.Any(x => x.ClinicName.Text == "Подольская городская поликлиника № 1"))));
            }
            finally
            {
                // Runs even when the check fails, so later tests start with the first region and
                // its services.
                Choose("Московская область");
            }
        }

        [Fact]
        public void TheArchiveListsCompletedServicesOnly()
        {
            var tabs = App.SignedIn();
            App.Press(((ProfilePageVM)tabs.Pages.DataSource[2]).ArchiveServicesCommand);
            var archive = App.Page<ArchiveServicesPageVM>();
            // At least two archived services must load before their status texts are checked.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => archive.MedServices.DataSource.Count) >= 2));
            Assert.All(App.Run(() => archive.MedServices.DataSource.ToList()), x => Assert.Equal("Услуга оказана", x.StatusText.Text));
            // A signed-in user is offered no sign-in on the archive page.
            Assert.False(archive.Authorization.IsVisible());
        }

        [Fact]
        public void AGuestsArchiveOffersSignInInsteadOfServices()
        {
            App.Press(App.SignedOut().SkipLogin);
            var tabs = App.Page<TabsPageVM>();
            App.Press(((ProfilePageVM)tabs.Pages.DataSource[2]).ArchiveServicesCommand);
            var archive = App.Page<ArchiveServicesPageVM>();
            // A guest's archive is empty at once and offers sign-in in place of the list.
            Assert.Empty(archive.MedServices.DataSource);
            Assert.True(archive.EmptyMessage.IsVisible());
            Assert.Equal("Нет архивных услуг", archive.EmptyMessage.Text);
            Assert.True(archive.Authorization.IsVisible());
        }

        [Fact]
        public void TheCostOfRenderedServicesIsListedWithDatesAndPrices()
        {
            var tabs = App.SignedIn();
            var profile = (ProfilePageVM)tabs.Pages.DataSource[2];
            Assert.True(profile.ServicesRenderedCommand.IsVisible());
            App.Press(profile.ServicesRenderedCommand);
            var costs = App.Page<ServicesRenderedListPageVM>();
            Assert.True(StartedApp.WaitFor(() => App.Run(() => costs.Items.DataSource.Count) > 0));
            // First throws if no row has this title, which fails the test.
            var row = App.Run(() => costs.Items.DataSource.First(x => x.Title.Text == "Консультация кардиолога"));
            // The row label is the service date formatted as dd.MM.yyyy; here the seeded date is
            // ten days before today.
            Assert.Equal(DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy"), row.Label.Text);
            // The price is shown as a number followed by a suffix, with no space and no thousands
            // separator.
            Assert.Equal("2500р", row.Cost.Text);
            Assert.Contains(App.Run(() => costs.Items.DataSource.ToList()), x => x.Title.Text == "Запись на приём");
            Assert.False(costs.EmptyMessage.IsVisible());
        }
    }
}
