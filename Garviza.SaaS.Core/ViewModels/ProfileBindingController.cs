/*
 * Wires each profile page button to its action and hides the buttons whose feature flags are off.
 * Most actions open a page through the frame's default navigation manager or start a scenario.
 * Login and the sign-in prompt go to MainPageVM through the global navigation manager. Technical
 * support needs a session: without one the user is asked whether to sign in, and with one a
 * support chat is created, cached, then opened.
 */
using System.Security;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ProfileBindingController : FrameController<ProfilePageVM>
    {
        protected override void Bind()
        {
            Frame.PersonalAreaCommand.Execute = OpenPersonalArea;
            Frame.MedicalOrganizationsCommand.Execute = MedicalOrganizations;
            Frame.DoctorScheduleCommand.Execute = DoctorSchedule;
            Frame.LogoutCommand.Execute = Logout;
            Frame.LoginCommand.Execute = Login;
            Frame.DistrictCommand.Execute = DistrictsFind;
            Frame.ArchiveServicesCommand.Execute = OpenArchiveServices;
            Frame.ServicesRenderedCommand.Execute = OpenServicesRenderedListPage;
            Frame.TechnicalSupportCommand.Execute = OpenTechnicalSupportListPage;
            Frame.RegionCommand.Execute = ChangeRegion;

            // Feature checks run after the handlers are assigned, so a hidden button keeps its
            // Execute handler and only its visibility changes.
            if (!CoreContext.Features.DistrictSearchAvailable)
            {
                Frame.DistrictCommand.Hide();
            }

            if (!CoreContext.Features.ServiceHistoryAvailable)
            {
                Frame.ServicesRenderedCommand.Hide();
            }

            if (!CoreContext.Features.InfoCatalogsAvailable)
            {
                Frame.DoctorScheduleCommand.Hide();
                Frame.MedicalOrganizationsCommand.Hide();
            }

            // Unlike the Hide calls above, SetHidden also makes the button visible when region
            // selection is available.
            Frame.RegionCommand.SetHidden(!CoreContext.Features.RegionSelectionAvailable);
        }

        private void ChangeRegion()
        {
            // Shows the region selection page, then runs ThenGoBackToRoot once that page is done.
            Scenario.InitWithShow<RegionSelectionPageVM>(Frame).
                ThenGoBackToRoot().
                Run();
        }

        private void OpenPersonalArea()
        {
            Frame.GetDefaultNavigationManager().ShowView<PersonalAreaPageVM>();
        }

        private void OpenTechnicalSupportListPage()
        {
            //пытались написать в техническую поддержку, но мы не авторизованы
            if (!CoreContext.SessionService.IsAutentificated)
            {
                ShowAutentificatedDialog("Чтобы написать в техническую поддержку, неоходимо авторизоваться. Открыть страницу авторизации?");
                return;
            }
            // The chat is requested with the token from RecreateToken. Failures go to the page's
            // HandleException on the UI thread, and LoadingIndicator is attached while the call
            // runs.
            CoreContext
                .Api
                .CreateChat(RecreateToken(), ChatType.TECHNICAL_SUPPORT)
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(chat =>
                {                
                    // The chat is stored in the lazy provider under its id before ShowChat opens
                    // it by that id.
                    CoreContext.LazyProvider.Update(chat.Id, chat.ToLOM());
                    NavigationHelper.ShowChat(chat.Id);
                })
                .AttachIndicator(Frame.LoadingIndicator);
        }

        private void ShowAutentificatedDialog(string message)
        {
            // Only a Yes answer navigates. OnCompleted here is not the OnUI variant used
            // elsewhere, so the navigation is wrapped in RunOnUIThread.
            Frame.SimpleInteractions.AskUser(message)
                .WaitForResult()
                .OnCompleted(result =>
                {
                    if (result == NotificationResult.Yes)
                    {
                        RunOnUIThread(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>());
                    }
                });
        }

        private void OpenServicesRenderedListPage()
        {
            Frame.GetDefaultNavigationManager().ShowView<ServicesRenderedListPageVM>();
        }

        private void OpenArchiveServices()
        {
            Frame.GetDefaultNavigationManager().ShowView<ArchiveServicesPageVM>();
        }

        private void DistrictsFind()
        {
            Scenarios.District(Frame);
        }

        private void DoctorSchedule()
        {
            Scenarios.DoctorSchedule(Frame);
        }

        private void MedicalOrganizations()
        {
            Frame.GetDefaultNavigationManager().ShowView<MedicalOrganizationsPageVM>();
        }

        /// <summary>
        /// Asks for confirmation, and only a Yes answer calls the session's Logout.
        /// </summary>
        private void Logout()
        {
            Frame.SimpleInteractions.
                AskUser("Вы уверены, что хотите выйти из аккаунта?").
                WaitForResult().
                OnCompleted(result =>
                {
                    if (result == NotificationResult.Yes)
                    {
                        CoreContext.SessionService.Logout();
                    }
                });
        }

        private void Login()
        {
            // Sets ShouldGoBackOnClosing to true, which the sign-in prompt in
            // ShowAutentificatedDialog does not pass.
            CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(bundle => bundle.SetBool("ShouldGoBackOnClosing", true));
        }
    }
}
