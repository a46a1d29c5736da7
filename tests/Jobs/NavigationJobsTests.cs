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
            App.Back();
            App.Back();
            BookingJobsTests.Pick<SpecializationSelectionPageVM>("Кардиолог");
            BookingJobsTests.Pick<DoctorSelectionPageVM>("Кузнецов");
            Assert.Contains("Кузнецов", App.Page<DoctorSchedulePageVM>().DoctorName.Text);
        }
    }
}
