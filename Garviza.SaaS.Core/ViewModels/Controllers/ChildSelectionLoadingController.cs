/*
 * Lists the signed-in user's children so one can be chosen as the patient for a scenario. The
 * first load, pull to refresh and a return to the foreground all go through Refresh and LoadData.
 * LoadData fetches patient users, keeps those whose ids appear in the session's children list, and
 * appends a fixed item that opens a web page. Picking a child reads it from the local store, which
 * LoadData has filled, and completes the scenario with its patient data.
 */
using System;

using System.Threading.Tasks;
using Garviza.Api;
using SolmeTix;
using System.Linq;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class ChildSelectionLoadingController : FrameController<ChildSelectionPageVM>
	{
		protected override void Bind() 
		{
            // The indicator is shown directly here, because Refresh returns early when the frame
            // is not refreshable.
            this.Frame.LoadingIndicator.ShowIndicator();

            this.DoWhenFrameWillExtendedBy<RefreshableFrame>(this.Frame, this.BecameRefrashable);
            this.SubscribeOnPropertyChanged(SolmeTix.Extended.Core.AppContext.Application.Model, nameof(SolmeTix.Extended.Core.AppContext.Application.Model.State), this.OnPageForegroundStateChanged);

			this.Refresh();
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

            this.Frame.LoadingIndicator.ShowAndEnable("children");
            this.LoadData(refreshable);
        }

        private void LoadData(RefreshableFrame refreshable = null)
		{
            var cancellationToken = this.RecreateToken();

			// Requests patient users in the current region, with both text filters left empty.
			CoreContext.Api.GetUsers(cancellationToken, UserType.PATIENT, "", "", AppSettings.CurrentRegion)
                .OnContinueOnUI(() => refreshable?.EndRefresh(true))
                .OnFaultOnUI(this.Frame.HandleException)	
				.OnCompletedOnUI((UserDTO[] users) =>
                {
					// Items follow the order of the session's child ids. A null session or a null
					// children list gives an empty list.
					var childIds = CoreContext.SessionService.Data?.Children ?? new string[0];
					this.Frame.Items.DataSource = childIds.SelectMany(x => 
					{
						// A child id with no matching user yields an empty array, so SelectMany
						// simply leaves that child out.
						var itemData = users?.FirstOrDefault(y => y.Id == x);
						if (itemData == null)
						{
							return new TitleWithLabelItemVM[0];
						}
						// The birth date is shown in the current culture's short date pattern.
						var itemVM = new TitleWithLabelItemVM(itemData.BuildName(), itemData.BirthDate.ToString("d"), false).WithPart(new ChildItemPart(itemData.Id));
						itemVM.Command.Execute = () => this.OnChildClick(itemVM);

						return new TitleWithLabelItemVM[] { itemVM };
					}).ToObservableCollection();

					// This item is appended after the children on every load, so the list is never
					// empty after a successful request.
					var gosuslugiVM = new TitleWithLabelItemVM("Указать данные ребенка в своем профиле на Госуслугах");
					gosuslugiVM.Command.Execute = this.OnOpenGosUslugiClick;
					this.Frame.Items.DataSource.Add(gosuslugiVM);

				})
				.OnCompleted(LazyUpdateExtentionMethods.UpdateLazyProvider)
				.OnContinueOnUI(() => 
				{
					this.Frame.LoadingIndicator.Hide("children");
					this.Frame.EmptyMessage.Hide();
				});
		}

		private void OnOpenGosUslugiClick()
		{
			SolmeTix.Extended.Core.AppContext.Application.Model.As<IBrowser>().ShowBrowser("https://www.gosuslugi.ru/");
		}

		private void OnChildClick(TitleWithLabelItemVM itemVM)
		{
			var child = itemVM.As<ChildItemPart>();
			this.Frame.Scenario.Set("USER_ID", child.ChildId);

			// The user is read from the local store, which the UpdateLazyProvider step of LoadData
			// filled with the fetched users.
			var user = CoreContext.LazyProvider.GetObject<UserLOM>(child.ChildId);
			var userSO = new PatientSO()
			{
				Id = user.Id,
				FirstName = user.FirstName,
				LastName = user.LastName,
				MiddleName = user.MiddleName,
				OmsNumber = user.Oms?.Number,
				DmsNumbers = user.Dms,
				BirthdayDate = user.BirthDate,
				SexEnum = user.Sex,
				Snils = user.Snils
			};
			
			// Completes the scenario, passing the patient data under the PATIENT key.
			this.Frame.Scenario.Complete(this.Frame, "PATIENT", userSO);
		}
	}
}
