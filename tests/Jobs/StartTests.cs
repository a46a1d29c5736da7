/*
 * Checks the app as StartedApp launches it against the local portal stub. It checks the
 * application model's type, its binding and the interfaces it must provide. It checks that the
 * base URL matches the portal address stored before start. It checks that the main page is shown
 * first and is followed by a region page whose regions load.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartShowsTheMainPageWhoseChecksReachThePortal()
        {
            StartedApp.Ensure();

            var model = SolmeTix.Extended.Core.AppContext.Application.Model;
            Assert.IsType<GarvizaSaaSApplicationVM>(model);
            Assert.True(FrameBinder.IsBound(model));
            Assert.True(model.Is<ISimpleInteractions>() && model.Is<IBrowser>() && model.Is<IUserAgreementDialog>()
                && model.Is<IIncomingCallDialog>() && model.Is<IRegionQuestionDialog>());
            // RestoreUrlApplicationController applied the saved address.
            Assert.Equal(StartedApp.PortalUrl, CoreContext.Features.BaseURL);

            Assert.True(StartedApp.WaitFor(() => StartedApp.PagesShown.OfType<RegionSelectionPageVM>().Any()));
            // Pages are recorded in the order their activities resumed, so index 0 is the first
            // page shown.
            Assert.IsType<MainPageVM>(StartedApp.PagesShown[0]);
            // GetApp let the checks go on; GetRegion's regions fill the region page.
            var regions = StartedApp.PagesShown.OfType<RegionSelectionPageVM>().First().Regions;
            Assert.True(StartedApp.WaitFor(() => regions.DataSource?.Count > 0));
        }
    }
}
