/*
 * Fills the services list, from the local lazy-provider cache on bind and on
 * RefreshAllDataMessage, and from the API on pull-to-refresh, sign-in, OpenServicesGlobalMessage
 * and the app returning to the foreground. Both sources keep only services that are neither
 * cancelled nor completed, sorted by schedule date, and each row holds only a service id. API
 * results replace the list and are then written back to the cache. The loading indicator is shown
 * and hidden under the key medServices.
 */
using System;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using AppContext = SolmeTix.Extended.Core.AppContext;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServicesLoadingController : FrameController<MedServicesPageVM>
    {
        protected override void Bind()
        {
            // The empty message frame is tied to the list, so it follows the list's contents.
            Frame.MedServices.AttachEmptySourceFrame(Frame.EmptyMessage);

            SubscribeOn<RefreshAllDataMessage>(() =>
            {
                if (CoreContext.SessionService.IsAutentificated)
                {
                    LoadDataFromLazyProvider();
                }
            });

            if (CoreContext.SessionService.IsAutentificated)
            {
                LoadDataFromLazyProvider();
            }
            else
            {
                // When signed out nothing is loaded, and the empty message is shown directly.
                Frame.EmptyMessage.ShowAndEnable();
            }

            // The pull-to-refresh hook is attached once the frame is extended by RefreshableFrame,
            // which the page constructor does.
            DoWhenFrameWillExtendedBy<RefreshableFrame>(Frame, BecameRefrashable);
            SubscribeOnPropertyChanged(AppContext.Application.Model, "State", OnPageForegroundStateChanged);

            SubscribeOn<OpenServicesGlobalMessage>((message) => RunOnUIThread(Refresh));
            // Sign-in is watched only when starting signed out; the handler removes itself on the
            // first call, and Unbind removes it in case sign-in never came.
            if (!CoreContext.SessionService.IsAutentificated)
            {
                CoreContext.SessionService.Authentificated += OnAuthentificated;
            }
        }

        void LoadDataFromLazyProvider()
        {
            // FindAll runs on a background task; the list is replaced on the UI thread, with the
            // indicator attached while the task runs.
            Task.Factory.StartNew(() => CoreContext.LazyProvider.FindAll<MedServiceLOM>()).OnCompletedOnUI(medServices =>
            {
                Frame.MedServices.DataSource = medServices.Where(x => x.Status != MedServiceStatus.CANCELLED && x.Status != MedServiceStatus.COMPLETED).OrderBy(x => x.ScheduleDate).Select(x => new MedServiceItemVM().WithPart(new MedServiceItemPart(x.Id))).ToObservableCollection();
            }).AttachIndicator(Frame.LoadingIndicator);
        }

        private void OnAuthentificated(SecureString token, UserDTO user)
        {
            CoreContext.SessionService.Authentificated -= OnAuthentificated;

            RunOnUIThread(Refresh);
        }

        void OnPageForegroundStateChanged()
        {
            // Only a change that leaves the application visible in the foreground triggers a
            // refresh.
            if (AppContext.Application.Model.IsVisible(FrameState.Foreground))
            {
                Refresh();
            }
        }

        void BecameRefrashable(RefreshableFrame refreshable)
        {
            refreshable.OnRefreshStarted += Refresh;

            RunWhenUnbind(() =>
            {
                refreshable.OnRefreshStarted -= Refresh;
            });
        }

        void Refresh()
        {
            // Without the refreshable extension, Refresh loads nothing, so the foreground, sign-in
            // and open-services triggers also depend on it.
            RefreshableFrame refreshable = Frame.As<RefreshableFrame>();
            if (refreshable == null)
            {
                return;
            }

            Frame.LoadingIndicator.ShowAndEnable("medServices");
            LoadData(refreshable);
        }

        void LoadData(RefreshableFrame refreshable = null)
        {
            // When signed out, the pull spinner and indicator are ended on the UI thread without
            // calling the API.
            if (!CoreContext.SessionService.IsAutentificated)
            {
                RunOnUIThread(() =>
                {
                    refreshable?.EndRefresh(true);
                    Frame.LoadingIndicator.Hide("medServices");
                });
                return;
            }

            // The chain ends the pull spinner, passes faults to the frame's handler, replaces the
            // list, writes the DTOs to the cache, and finally hides the indicator under the same
            // key Refresh showed it with.
            CoreContext.Api.GetServices(RecreateToken(), AppSettings.CurrentRegion, -1, -1)
                .OnContinueOnUI(() => refreshable?.EndRefresh(true))
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI((MedServiceDTO[] medServices) =>
                {
                    // Same filter and order as the cache load, so both sources list the same set.
                    // Example: a cancelled service, service X dated 5 and service Y dated 3 give
                    // the rows Y, X.
                    Frame.MedServices.DataSource = medServices.Where(x => x.Status != MedServiceStatus.CANCELLED && x.Status != MedServiceStatus.COMPLETED).OrderBy(x => x.ScheduleDate).Select(x => new MedServiceItemVM().WithPart(new MedServiceItemPart(x.Id))).ToObservableCollection();

                })
                .OnCompleted((MedServiceDTO[] medServices) =>
                {
                    medServices.UpdateLazyProvider();
                }).OnContinueOnUI(() =>
                {
                    Frame.LoadingIndicator.Hide("medServices");
                });

        }

        protected override void Unbind()
        {
            CoreContext.SessionService.Authentificated -= OnAuthentificated;
            base.Unbind();
        }
    }
}
