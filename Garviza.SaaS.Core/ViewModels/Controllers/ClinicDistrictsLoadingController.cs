/*
 * Loads the districts and doctors that serve the scenario's address into a list, with one item per
 * doctor. The load runs on bind, on pull to refresh and on return to the foreground. When no
 * address is set, the load stops and only the indicator and refresh state are reset.
 */
using System;

using System.Linq;
using Garviza.Api;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ClinicDistrictsLoadingController : FrameController<ClinicDistrictsPageVM>
    {
        protected override void Bind()
        {
            this.DoWhenFrameWillExtendedBy<RefreshableFrame>(this.Frame, this.BecameRefrashable);
            this.SubscribeOnPropertyChanged(SolmeTix.Extended.Core.AppContext.Application.Model, nameof(SolmeTix.Extended.Core.AppContext.Application.Model.State), this.OnPageForegroundStateChanged);

            this.LoadData();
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
            this.RunWhenUnbind(() => { refreshable.OnRefreshStarted -= this.Refresh; });
        }

        private void Refresh()
        {
            var refreshable = this.Frame.As<RefreshableFrame>();
            if (refreshable == null)
            {
                return;
            }

            this.LoadData(refreshable);
        }

        private void LoadData(RefreshableFrame refreshable = null)
        {
            // The indicator is shown before the address check, so both exit paths must hide it.
            this.Frame.LoadingIndicator.ShowAndEnable("districts");

            var address = this.Frame.Scenario.GetAddress();

			if (address == null)
            {
				this.RunOnUIThread(() =>
				{
					refreshable?.EndRefresh(true);
					this.Frame.LoadingIndicator.Hide("districts");
				});

				return;
			}

			var cancellationToken = this.RecreateToken();
			// The request passes region, city, street, house and housing from the scenario's
			// address.
			CoreContext.Api.GetDistricts(cancellationToken, address.Region, address.City, address.Street, address.House, address.Housing)
                .OnContinueOnUI(() => refreshable?.EndRefresh(true))
                .OnFaultOnUI(this.Frame.HandleException)
                .InflateListFrame(this.Frame.Districts, clinic =>
                {
                    // Flattens each clinic's districts into one item per doctor. For example, two
                    // districts with 3 and 1 doctors give 4 items.
                    return clinic.Districts.SelectMany(district => district.Doctors.Select(doctor => new ClinicDistrictItemVM().WithPart(new DistrictItemPart(clinic.Clinic, district, doctor))));
                })
                .OnFaultOnUI(ex => 
                {
                    // A failed request also shows a district not found message, after the frame's
                    // own exception handling.
                    this.Frame.SimpleInteractions.ShowError("Участок не найден.");
                })
                .OnContinueOnUI(() =>
                {
                    // Runs after success or failure, so the indicator is always hidden.
                    this.Frame.LoadingIndicator.Hide("districts");
                });
        }
    }
}
