/*
 * Loads the list of active chats for the consultations page. When the session is authenticated at
 * bind time, it reads cached chats from the lazy provider on a background task. Otherwise it shows
 * the empty message and waits for the Authentificated event. Refresh runs after pull-to-refresh on
 * a RefreshableFrame, when the app becomes active again, or after sign-in; it fetches chats from
 * the API, replaces the list, passes the result to UpdateLazyProvider and hides both loading
 * indicator keys. The Authentificated handler is removed after its first call or in Unbind.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using AppContext = SolmeTix.Extended.Core.AppContext;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ConsultationsLoadingController : FrameController<ConsultationsPageVM>
    {
        protected override void Bind()
        {
            // Authentication is checked again when the message arrives, because sign-in state can
            // change after Bind; this path reloads only from the lazy provider.
            SubscribeOn<RefreshAllDataMessage>(() =>
            {
                if (CoreContext.SessionService.IsAutentificated)
                    LoadDataFromLazyProvider();
            });

            if (CoreContext.SessionService.IsAutentificated)
            {
                LoadDataFromLazyProvider();
            }
            else
            {
                // Nothing loads while signed out; the list stays empty until OnAuthentificated
                // calls Refresh.
                Frame.EmptyMessage.ShowAndEnable();
            }

            // Pull-to-refresh is wired only once the frame has been extended by RefreshableFrame.
            DoWhenFrameWillExtendedBy<RefreshableFrame>(Frame, BecameRefrashable);
            SubscribeOnPropertyChanged(AppContext.Application.Model, nameof(AppContext.Application.Model.State), OnPageForegroundStateChanged);

            Frame.Authorization.SetHidden(CoreContext.SessionService.IsAutentificated);

            // The subscription is made only when signed out, and OnAuthentificated removes itself,
            // so it fires at most once per bind.
            if (!CoreContext.SessionService.IsAutentificated)
                CoreContext.SessionService.Authentificated += OnAuthentificated;
        }

        void LoadDataFromLazyProvider()
        {
            Task.Factory.StartNew(() => CoreContext.LazyProvider.FindAll<ChatLOM>())
            .OnCompletedOnUI(chats =>
            {
                // Only Active chats are kept, ordered by LastActivityDate with the newest first,
                // and each is wrapped as a ShortInfoItemVM carrying a ChatItemPart with the chat
                // id.
                Frame.Chats.DataSource = chats.Where(x => x.Status == ChatStatus.Active)
                                              .OrderByDescending(x => x.LastActivityDate)
                                              .Select(x =>
                                              new ShortInfoItemVM()
                                              .WithPart(new ChatItemPart(x.Id)))
                                              .ToObservableCollection();

                // Only this cached path shows the empty message; LoadData does not.
                if (Frame.Chats.DataSource.Count == 0)
                    Frame.EmptyMessage.ShowAndEnable();

            })
            .AttachIndicator(Frame.LoadingIndicator);
        }

        void OnAuthentificated(System.Security.SecureString token, UserDTO user)
        {
            CoreContext.SessionService.Authentificated -= OnAuthentificated;
            // The event can be raised off the UI thread, so the frame changes are run on the UI
            // thread.
            RunOnUIThread(() =>
            {
                Frame.Authorization.Hide();
                Refresh();
            });
        }

        void OnPageForegroundStateChanged()
        {
            if (AppContext.Application.Model.IsVisible(FrameState.Active))
                Refresh();
        }

        void BecameRefrashable(RefreshableFrame refreshable)
        {
            refreshable.OnRefreshStarted += Refresh;
            RunWhenUnbind(() => refreshable.OnRefreshStarted -= Refresh);
        }

        void Refresh()
        {
            // Refresh does nothing unless the frame is refreshable, and this also applies to the
            // sign-in and foreground paths.
            var refreshable = Frame.As<RefreshableFrame>();
            if (refreshable == null)
                return;

            // Both indicator keys shown here are hidden again by LoadData on each of its exits.
            Frame.LoadingIndicator.ShowAndEnable("chats");
            Frame.LoadingIndicator.ShowAndEnable("consultations");
            LoadData(refreshable);
        }

        void LoadData(RefreshableFrame refreshable = null)
        {
            // If the session is gone, the refresh is ended and both indicators are hidden, so the
            // spinner does not stay on screen.
            if (!CoreContext.SessionService.IsAutentificated)
            {
                RunOnUIThread(() =>
                {
                    refreshable?.EndRefresh(result: true);
                    Frame.LoadingIndicator.Hide("chats");
                    Frame.LoadingIndicator.Hide("consultations");
                });
                return;
            }

            var token = RecreateToken();

            // The chain ends the refresh gesture, routes faults to Frame.HandleException, replaces
            // the list the same way as the cached path, and finally hides both indicator keys.
            CoreContext.Api.GetChats(token, AppSettings.CurrentRegion)
            .OnContinueOnUI(() => refreshable?.EndRefresh(result: true))
            .OnFaultOnUI(Frame.HandleException)
            .OnCompletedOnUI(chats =>
            {
                Frame.Chats.DataSource = chats.Where(x => x.Status == ChatStatus.Active)
                                              .OrderByDescending(x => x.LastActivityDate)
                                              .Select(x =>
                                              new ShortInfoItemVM()
                                              .WithPart(new ChatItemPart(x.Id)))
                                              .ToObservableCollection();
            })
            .OnCompleted(LazyUpdateExtentionMethods.UpdateLazyProvider)
            .OnContinueOnUI(() => { Frame.LoadingIndicator.Hide("chats"); Frame.LoadingIndicator.Hide("consultations"); });
        }

        protected override void Unbind()
        {
            // The handler is removed here as well, because sign-in may never have happened while
            // the page was bound.
            CoreContext.SessionService.Authentificated -= OnAuthentificated;
            base.Unbind();
        }
    }
}
