/*
 * Checks back navigation and page roots: the back key from a pushed page, stepping back inside the
 * doctor-schedule flow, and a guest returning to the tabs after changing region or signing in.
 * Assert.Same on the tabs page shows that the same instance stays current rather than a new one.
 */
using System;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    public class NavigationJobsTests
    {
        [Fact]
        public void TheBackKeyGoesBackAndOnTheTabsLeavesTheApp()
        {
            App.Press(App.SignedOut().SkipLogin);
            var tabs = App.Page<TabsPageVM>();
            App.Press(ProfileJobsTests.ProfileTab(tabs).ArchiveServicesCommand);
            App.Page<ArchiveServicesPageVM>();
            App.Back();
            Assert.Same(tabs, App.Page<TabsPageVM>());
            // A second back on the root tabs leaves the app, so the navigation manager has no
            // current page.
            App.Back();
            Assert.Null(CoreContext.GlobalNavigationManager.CurrentPageVM);
        }

        [Fact]
        public void BackInAFlowLetsAnEarlierChoiceBeMadeAgain()
        {
            App.Press(ProfileJobsTests.ProfileTab(App.SignedIn()).DoctorScheduleCommand);
            BookingJobsTests.Pick<ClinicSelectionPageVM>("Подольская городская поликлиника № 1");
            BookingJobsTests.Pick<SpecializationSelectionPageVM>("Терапевт");
            BookingJobsTests.Pick<DoctorSelectionPageVM>("Сидоров");
            App.Page<DoctorSchedulePageVM>();
            // Two backs leave the schedule and the doctor list, returning to the specialization
            // page so a different choice can be made there.
            App.Back();
            App.Back();
            BookingJobsTests.Pick<SpecializationSelectionPageVM>("Кардиолог");
            BookingJobsTests.Pick<DoctorSelectionPageVM>("Кузнецов");
            // Contains is used because the doctor name on the schedule is matched only by the
            // picked surname.
            Assert.Contains("Кузнецов", App.Page<DoctorSchedulePageVM>().DoctorName.Text);
        }

        [Fact]
        public void AGuestsTabsAreTheRootAndSigningInFromThemComesBack()
        {
            App.Press(App.SignedOut().SkipLogin);
            var tabs = App.Page<TabsPageVM>();
            // The profile's region change goes back to the root.
            App.Press(ProfileJobsTests.ProfileTab(tabs).RegionCommand);
            ChooseRegionAndCity();
            Assert.Same(tabs, App.Page<TabsPageVM>());

            // The first tab is cast to ConsultationsPageVM, whose authorization button sends the
            // guest to the main page to log in. After login the same tabs instance must be current
            // again.
            App.Press(((ConsultationsPageVM)tabs.Pages.DataSource[0]).Authorization);
            App.Press(App.Page<MainPageVM>().Login);
            Assert.Same(tabs, App.Page<TabsPageVM>());
        }

        /// <summary>
        /// On the region page, once its region is picked, chooses it and the city picked.
        /// </summary>
        internal static void ChooseRegionAndCity()
        {
            var regions = App.Page<RegionSelectionPageVM>();
            // The choose button is pressed only after the region list has a selected item.
            Assert.True(StartedApp.WaitFor(() => regions.Regions.SelectedItem != null));
            App.Press(regions.ChooseButton);
            App.Press(App.Page<CitySelectionPageVM>().ChooseButton);
        }
    }
}
