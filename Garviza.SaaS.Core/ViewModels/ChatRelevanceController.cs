/*
 * Starts or cancels loading new messages for the chat when the application state, the network
 * status or the chat window's Active flag changes. All three triggers run the same handler, which
 * does nothing until the session is authenticated.
 */
using System;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Network.Core;

namespace Garviza.SaaS.Core.ViewModels
{
	public class ChatRelevanceController: PartController <ChatPageVM, IChatManager>
	{
		NetworkStatus Status => CoreContext.NetworkService.LastNetworkStatus; 

		protected override void Bind()
		{
			SubscribeOnPropertyChanged( SolmeTix.Extended.Core.AppContext.Application.Model, "State",
				OnApplicationStateChanged);

			SubscribeOnEvent(CoreContext.NetworkService, "StatusChanged",
				new System.Action(OnApplicationStateChanged));
			//Смена foreground-состояния окна чата
			SubscribeOnPropertyChanged(Frame, "Active", OnApplicationStateChanged);
		}

		void OnApplicationStateChanged()
		{
			if (!CoreContext.SessionService.IsAutentificated)
				return;
			// Loading starts only in the foreground with an active frame and a reachable network.
			// It is cancelled only when the frame is inactive in the background, and every other
			// combination leaves it unchanged.
			if (SolmeTix.Extended.Core.AppContext.Application.Model.IsVisible(FrameState.Foreground))
			{
				if (Frame.Active && Status != NetworkStatus.NotReachable)
					Part.LoadNewMessages();
            }
            else
            {
				if (!Frame.Active)
                    Part.CancelLoading();
			}
		}
	}
}
