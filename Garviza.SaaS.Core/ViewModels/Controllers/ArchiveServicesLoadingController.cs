/*
 * Loads the archive of completed and expert services for the signed-in user. Bind shows the
 * locally stored services first and reloads them after each authentication. A pull to refresh or a
 * return to the foreground fetches the list from the server through LoadData. Both paths keep only
 * COMPLETED and EXPERT services sorted by ascending schedule date, which is the order the binding
 * controller's inserts assume. The server result is also written back to the local store.
 */
using System;

using System.Linq;

using System.Threading.Tasks;
using Garviza.Api;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class ArchiveServicesLoadingController : FrameController<ArchiveServicesPageVM>
	{
		protected override void Bind() 
		{
			// The authorization command opens the main page with ShouldGoBackOnClosing set, so the
			// user can sign in and come back.
			this.Frame.Authorization.Execute = OnAuthorization;

			this.SubscribeOnEvent(CoreContext.SessionService, nameof(CoreContext.SessionService.Authentificated), new Action<System.Security.SecureString, UserDTO>(this.OnAuthentificated));

			// Fills the list from the local store at once, without a server call.
			this.ReloadData();

            this.DoWhenFrameWillExtendedBy<RefreshableFrame>(this.Frame, this.BecameRefrashable);
			this.SubscribeOnPropertyChanged(SolmeTix.Extended.Core.AppContext.Application.Model, nameof(SolmeTix.Extended.Core.AppContext.Application.Model.State), this.OnPageForegroundStateChanged);
		}

		private void OnAuthentificated(System.Security.SecureString token, UserDTO data)
		{
			this.ReloadData();
		}

		private void ReloadData()
		{
			this.RunOnUIThread(() =>
			{
				// The authorization control is hidden once a session is authenticated and shown
				// otherwise.
				this.Frame.Authorization.SetHidden(CoreContext.SessionService.IsAutentificated);

				if (CoreContext.SessionService.IsAutentificated)
				{
					// The local store is read on a background task, and the result is applied on
					// the UI thread with the loading indicator attached.
					Task.Factory.StartNew(() => CoreContext.LazyProvider.FindAll<MedServiceLOM>(null))
						.OnCompletedOnUI((MedServiceLOM[] medServices) =>
						{
							// The local store is sorted oldest first, as the server load below.
							this.Frame.MedServices.DataSource = medServices
								.Where(x => x.Status == MedServiceStatus.COMPLETED || x.Status == MedServiceStatus.EXPERT)
								.OrderBy(x => x.ScheduleDate)
								.Select(x => new MedServiceItemVM().WithPart(new MedServiceItemPart(x.Id))).ToObservableCollection();

							if (this.Frame.MedServices.DataSource.Count == 0)
							{
								this.Frame.EmptyMessage.ShowAndEnable();
							}
						})
						.AttachIndicator(this.Frame.LoadingIndicator);
				}
				else
				{
					// Without a session there is nothing to load, so only the empty message is
					// shown.
					this.Frame.EmptyMessage.ShowAndEnable();
				}
			});
		}

		private void OnAuthorization()
		{
			CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(
				NavParams.self | 
				NavParams.showAction | 
				NavParams.weakAction | 
				NavParams.unique, 
				transitionStyle: null, 
				modificator: bundle =>
				{
					bundle.SetBool("ShouldGoBackOnClosing", true);
				});
		}

		private void OnPageForegroundStateChanged()
		{
			if (SolmeTix.Extended.Core.AppContext.Application.Model.IsVisible(FrameState.Foreground))
			{
				this.Refresh();
			}
		}

		private void BecameRefrashable(RefreshableFrame refreshable)
		{
			refreshable.OnRefreshStarted += this.Refresh;
			// Removes the handler on unbind so the refreshable frame no longer calls this
			// controller afterwards.
			this.RunWhenUnbind(() => { refreshable.OnRefreshStarted -= this.Refresh; });
		}

		private void Refresh()
		{
			var refreshable = this.Frame.As<RefreshableFrame>();
			// Without a refreshable extension Refresh does nothing, so foreground changes also
			// trigger no reload in that case.
			if (refreshable == null)
			{
				return;
			}

			// The key medServices must match the one passed to Hide, or the indicator stays
			// visible.
			this.Frame.LoadingIndicator.ShowAndEnable("medServices");
			this.LoadData(refreshable);
		}

		private void LoadData(RefreshableFrame refreshable = null)
		{
			// Ends any pull to refresh and hides the indicator even though no request is made.
			if (!CoreContext.SessionService.IsAutentificated)
			{
				this.RunOnUIThread(() =>
				{
					refreshable?.EndRefresh(true);
					this.Frame.LoadingIndicator.Hide("medServices");
				});

				return;
			}

			var cancellationToken = this.RecreateToken();


			// The steps run in chain order. The refresh ends on any outcome, faults go to the
			// frame's handler, success replaces the list, and the DTOs then update the local
			// store. The indicator is hidden last.
			CoreContext.Api.GetServices(cancellationToken)
				.OnContinueOnUI(() => refreshable?.EndRefresh(true))
				.OnFaultOnUI(this.Frame.HandleException)
				.OnCompletedOnUI((MedServiceDTO[] medServices) =>
				{
					this.Frame.MedServices.DataSource = medServices
						.Where(x => x.Status == MedServiceStatus.COMPLETED || x.Status == MedServiceStatus.EXPERT)
						.OrderBy(x => x.ScheduleDate)
						.Select(x => new MedServiceItemVM().WithPart(new MedServiceItemPart(x.Id)))
						.ToObservableCollection();
				})
				.OnCompleted(LazyUpdateExtentionMethods.UpdateLazyProvider)
				.OnContinueOnUI(() =>
				{
					this.Frame.LoadingIndicator.Hide("medServices");
				});
		}
	}
}
