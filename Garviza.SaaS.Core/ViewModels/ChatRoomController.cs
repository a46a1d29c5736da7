/*
 * Keeps this chat's socket room membership in step with the page. Bind joins if the tracker is
 * enabled and rejoins on each socket connect while in the foreground. Application state changes
 * join or leave the room, and Unbind leaves it.
 */
using System;
using SolmeTix;
using Garviza.SaaS.Core.Domain;

namespace Garviza.SaaS.Core.ViewModels
{
	public class ChatRoomController: FrameController <ChatPageVM>
	{
		protected override void Bind()
		{
			if (CoreContext.ApiSocketTracker.IsEnabled)
				CoreContext.ApiSocketTracker.JoinRoom(Frame.ChatId);

			SubscribeOnPropertyChanged(SolmeTix.Extended.Core.AppContext.Application.Model, "State",
				OnPageForegroundStateChanged);

			SubscribeOn<SocketConnectEvent>(OnSocketConnected);
		}

		void OnSocketConnected(SocketConnectEvent msg)
		{
			// Unlike the state handler, this does not check IsEnabled and relies only on the
			// foreground check.
			if (SolmeTix.Extended.Core.AppContext.Application.Model.IsVisible(FrameState.Foreground))
				CoreContext.ApiSocketTracker.JoinRoom(Frame.ChatId);
		}
		
		void OnPageForegroundStateChanged()
		{
			if (!CoreContext.ApiSocketTracker.IsEnabled)
				return;
			if (SolmeTix.Extended.Core.AppContext.Application.Model.IsVisible(FrameState.Foreground))
				CoreContext.ApiSocketTracker.JoinRoom(Frame.ChatId);
			else
				CoreContext.ApiSocketTracker.LeaveRoom(Frame.ChatId);
		}

		protected override void Unbind()
		{
			// Leaves the room before base.Unbind runs, using the same IsEnabled check as Bind.
			if (CoreContext.ApiSocketTracker.IsEnabled)
				CoreContext.ApiSocketTracker.LeaveRoom(Frame.ChatId);
			base.Unbind();
		}
	}
}
