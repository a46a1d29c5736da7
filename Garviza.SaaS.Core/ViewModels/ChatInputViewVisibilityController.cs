/*
 * Keeps the chat input view's visibility in step with three conditions, each under its own tag:
 * whether the commands panel has items, whether a conference is running on a Formfactor device,
 * and whether the tracked chat is an announcement chat. Bind wires the event, property and
 * data-source subscriptions, applies the panel state once, then starts tracking the chat object.
 */
using System;
using SolmeTix;
using TrueConfXamarinSDK;
using SolmeTix.Device.Core;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
	public class ChatInputViewVisibilityController: FrameController<ChatPageVM> 
	{
		protected override void Bind()
		{
			SubscribeOnEvent(CoreContext.TrueConfService, "OnConferenceStartEvent",
				new OnConferenceStart(OnConferenceStart));
		
			SubscribeOnEvent(CoreContext.TrueConfService, "OnConferenceEndEvent",
				new OnConferenceEnd(OnConferenceEnd));

			SubscribeOnPropertyChanged(Frame.CommandsPanel, "State", UpdateInputView);
			SubscribeOnDataSourceChanged(Frame.CommandsPanel, UpdateInputView);
			
			// Applies the panel state once now, since the subscriptions above fire only on later
			// changes.
			UpdateInputView();

			this.TrackLazyObject(Frame.ChatLOM, OnChatUpdated);
		}

		const string BotCommandsTag = "BotCommandsTag";
		const string ConferenceTag = "ConferenceTag";
		const string NewsTag = "NewsTag";
		
		void OnChatUpdated(ChatLOM chat)
		{
			// Updates for any other chat are ignored, so only this page's chat drives NewsTag.
			if (chat?.Id != Frame.ChatId )
				return;

			// Announcement chats hide the input view; every other chat type shows and enables it.
			if (chat != null && chat.Type == Api.ChatType.Announce)
				Frame.InputViewVisibility.Hide(NewsTag);
			else
				Frame.InputViewVisibility.ShowAndEnable(NewsTag);
		}
		
		void OnConferenceEnd()
		{
			// Only Formfactor devices react to conference events; on other devices ConferenceTag
			// is left as it is.
			if (!(CoreContext.DeviceService.DeviceType == DeviceType.Formfactor ))
			{
				return;
			}
			Frame.InputViewVisibility.ShowAndEnable(ConferenceTag);
		}

		void OnConferenceStart()
		{
			if (!(CoreContext.DeviceService.DeviceType == DeviceType.Formfactor))
			{
				return;
			}
			Frame.InputViewVisibility.Hide(ConferenceTag);
		}

		/// <summary>
		/// An empty commands panel (Count 0) shows and enables the input view under BotCommandsTag,
		/// and any items hide it.
		/// </summary>
		void UpdateInputView()
		{
			if (!(CoreContext.DeviceService.DeviceType == DeviceType.Formfactor))
			{
				if (Frame.CommandsPanel.DataSource.Count == 0)
					Frame.InputViewVisibility.ShowAndEnable(BotCommandsTag);
				else
					Frame.InputViewVisibility.Hide(BotCommandsTag);
			}
			else
			{
				if (Frame.CommandsPanel.DataSource.Count == 0)
					Frame.InputViewVisibility.ShowAndEnable(BotCommandsTag);
				else
					Frame.InputViewVisibility.Hide(BotCommandsTag);
			}
		}
	}
}
