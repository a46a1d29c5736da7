/*
 * Page that lists the cost of services rendered, together with its controller. The page hides the
 * sign-in button when a session is active. Without a session the list stays empty, and the button
 * opens MainPageVM with ShouldGoBackOnClosing set. Every pull-to-refresh reloads through GetCost
 * and turns each returned service into a row with its name, date and cost.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using Garviza.Api;


using System.Collections.ObjectModel;
using System;
using System.Linq;

using SolmeTix.Extended.Core;


namespace Garviza.SaaS.Core
{
    public class ServicesRenderedListBindingController : FrameController<ServicesRenderedListPageVM>
    {
        protected override void Bind()
        {
            Frame.Authorization.Execute = OnAuthorizationClicked;
            Frame.Items.AttachEmptySourceFrame(Frame.EmptyMessage, CoreContext.SessionService.IsAutentificated);

            SubscribeOnEvent(Frame.Refreshable, nameof(RefreshableFrame.OnRefreshStarted), Refresh);

            // Only signed-in users get an automatic first load; the refresh subscription above is
            // made either way.
            if (CoreContext.SessionService.IsAutentificated)
            {
                Refresh();
            }
        }

        void OnAuthorizationClicked()
        {
            CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(
            modificator: bundle =>
            {
                bundle.SetBool("ShouldGoBackOnClosing", true);
            });
        }

        void Refresh()
        {
            CoreContext.Api.GetCost(RecreateToken())
                .OnContinueOnUI(() =>
                {
                    // OnContinueOnUI ends the refresh spinner whether the request succeeds or fails.
                    Frame.Refreshable.EndRefresh();
                })
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI((ServiceCostDTO[] services) =>
                {
                    // The date becomes dot-separated day, month and four-digit year, and the cost
                    // gets a trailing ruble letter, so Cost 1500 shows as 1500р. Each row carries
                    // the service id in a CostItemPart.
                    Frame.Items.DataSource = services.Select(s => new TitleAndLabelWithCostItemVM(s.Name, s.ScheduleDate.ToString("dd.MM.yyyy"), s.Cost + "р")
                        .WithPart(new CostItemPart(s.Id)))
                        .ToObservableCollection();
                })
                .AttachIndicator(Frame.LoadingIndicator);
        }
    }

    public class ServicesRenderedListPageVM: DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame() { Text = "Стоимость оказанных услуг" };

        public RefreshableFrame Refreshable { get; }

        public ListFrame<TitleAndLabelWithCostItemVM> Items { get; } = new ListFrame<TitleAndLabelWithCostItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame() { Text = "Нет оказанных услуг" };

        public ButtonFrame Authorization { get; } = new ButtonFrame() { Text = "Авторизоваться" };

        public ServicesRenderedListPageVM() : base()
        {
            ExtendBy(Refreshable = new RefreshableFrame());
            // The button's visibility is decided once, at construction, from the session state at
            // that moment.
            Authorization.SetHidden(CoreContext.SessionService.IsAutentificated);
        }
    }
}
