/*
 * Handles bot form submissions for the open chat page and rebuilds the bot commands panel whenever
 * the chat's lazy object changes. Panel buttons and published BotSendGlobalMessage payloads both
 * go through OnBotMessageSend. A volatile flag allows only one submission at a time. Commands
 * panel submissions update the chat-level form. Control group submissions update one message's
 * form and then patch that message's cached lazy object.
 */
using Garviza.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatBotEventsController : FrameController<ChatPageVM>
    {
        /// <summary>
        /// Set before the UI work starts. It is cleared when validation fails or when the API task
        /// continues, so a request that never continues keeps later submissions blocked.
        /// </summary>
        private volatile bool _sendingBotAction = false;

        protected override void Bind()
        {
            SubscribeOn<BotSendGlobalMessage>(OnBotMessageSend);

            this.TrackLazyObject(Frame.ChatLOM, Updated);
        }

        private void OnBotMessageSend(BotSendGlobalMessage message)
        {
            // Messages published for other chats are ignored, so each page handles only its own
            // chat.
            if (message.ChatId != Frame.ChatId)
                return;

            // A second submission while one is in flight only shows a notice; it is dropped, not
            // queued.
            if (_sendingBotAction)
            {
                RunOnUIThread(() =>
                    Frame.SimpleInteractions.ShowError("В данный момент выполняется другое действие. Дождитесь окончания операции и повторите запрос.", "Уведомление", "Ок"));

                return;
            }

            _sendingBotAction = true;

            if (message.FromCommandsPanel)
            {
                RunOnUIThread(() =>
                {
                    var formValue = new FormValue();

                    // A Custom element submits its own Value as the single value; other types
                    // submit whatever items are checked.
                    if (message.Element.Type == ElementType.Custom)
                        formValue.Values = new[] { message.Element.Value };
                    else
                    {
                        var values = AggregateValuesFromCommandsPanel(message.Element);

                        // For example, with no checked items and AllowEmptySubmissions false, an
                        // error is shown and nothing is sent. The flag is cleared so the user can
                        // retry.
                        if (values.IsNullOrEmpty() && !message.Form.AllowEmptySubmissions)
                        {
                            Frame.SimpleInteractions.ShowError("Необходимо указать хотя бы одно значение", null, "Ок");
                            _sendingBotAction = false;

                            return;
                        }

                        formValue.Values = values;
                    }

					// Commands panel submissions go to the chat-level form, not to a message form.
					var formUpdate = CoreContext.Api.UpdateChatForm(RecreateToken(), message.ChatId, new FormValueDTO { Form = formValue }, instanceIds: new[] { Frame.InstanceId });
                    formUpdate.OnContinueOnUI(() => _sendingBotAction = false)
                     .OnFaultOnUI(Frame.HandleException);
                });
            }
            else
            {
                var vm = message.ControlGroupItemVM;

                RunOnUIThread(() =>
                {
                    // Shows loading on the control group item and clears any earlier error before
                    // the request starts.
                    vm.LoadingIndicator.Exists = true;
                    vm.ErrorIndicator.Exists = false;

                    var formValue = new FormValue();

                    if (message.Element.Type == ElementType.Custom)
                        formValue.Values = new[] { message.Element.Value };
                    else
                    {
                        var values = AggregateValues(vm, message.Element);

                        if (values.IsNullOrEmpty() && !message.Form.AllowEmptySubmissions)
                        {
                            Frame.SimpleInteractions.ShowError("Необходимо указать хотя бы одно значение", null, "Ок");
                            _sendingBotAction = false;
                            // The loading indicator is hidden again because no request is made.
                            vm.LoadingIndicator.Exists = false;

                            return;
                        }

                        formValue.Values = values;
                    }

                    // The message id from the item's ChatMessageItemPart picks which message's
                    // form is updated.
                    var messageId = vm.As<ChatMessageItemPart>().MessageLOM.Id;

                    var formUpdate = CoreContext.Api.UpdateMessageForm(RecreateToken(), message.ChatId, messageId, new FormValueDTO { Form = formValue }, instanceIds: new[] { Frame.InstanceId });
                    // Clears the flag and loading state when the task continues. The cached
                    // message is patched only through the OnCompleted branch.
                    formUpdate.OnContinueOnUI(() =>
                     {
                         _sendingBotAction = false;
                         vm.LoadingIndicator.Exists = false;
                     })
                     .OnCompleted(() => CoreContext.LazyProvider.UpdateIfExist<ChatMessageLOM>(messageId, lom =>
                     {
                         // A cached message with no form is left as is. Otherwise Submitted is
                         // replaced with one entry holding the current user and the values just
                         // sent.
                         if (lom.Form == null) return;

                         lom.Form.Submitted = new[] { new Submitted { UserId = CoreContext.SessionService.Data?.Id, Values = formValue.Values } };
                     }))
                     .OnFaultOnUI(Frame.HandleException)
                     .OnFaultOnUI(ex => vm.ErrorIndicator.Exists = true);
                });
            }
        }

        /// <summary>
        /// Collects Element.Value from each panel item that has a value and is checked. For
        /// example, A checked, B unchecked and C checked without a value gives ["A"].
        /// </summary>
        private string[] AggregateValuesFromCommandsPanel(Element element)
        {
            var result = new List<string>();

            var items = Frame.CommandsPanel.DataSource;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (item.HasValue && item.Checked)
                    result.Add(item.Element.Value);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Same filtering as the commands panel, but it reads the control group's Controls and each
        /// item's own Value.
        /// </summary>
        private string[] AggregateValues(BotControlGroupItemVM vm, Element element)
        {
            var result = new List<string>();

            var items = vm.Controls.DataSource;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (item.HasValue && item.Checked)
                    result.Add(item.Value);
            }

            return result.ToArray();
        }

        private void Updated(ChatLOM lom)
        {
            // Ignores null updates and updates for other chats.
            if (lom == null || lom.Id != Frame.ChatId)
                return;

            var form = lom.Form;

            RunOnUIThread(() =>
            {
                // The panel is emptied first, so a form that is missing, disabled or has no
                // elements leaves no stale buttons.
                Frame.CommandsPanel.DataSource = new System.Collections.ObjectModel.ObservableCollection<BotPanelButtonItemVM>();

                if (form == null || form.Disabled || form.Elements.IsNullOrEmpty())
                {
                    Frame.CommandsPanel.Hide();
                    return;
                }

				// Each form element becomes a button labelled with SubmitText, or with Value when
				// SubmitText is null. A click captures this form snapshot and submits it through
				// the commands panel path.
				Frame.CommandsPanel.DataSource = form.Elements.Select(x =>
                {
                    var vm = new BotPanelButtonItemVM
                    {
                        Click = { Text = x.SubmitText == null ? x.Value : x.SubmitText },
                        Element = x
                    };

                    vm.Click.Execute = () => OnBotMessageSend(new BotSendGlobalMessage { ChatId = Frame.ChatId, Form = form, Element = x, FromCommandsPanel = true });

                    return vm;
                }).ToObservableCollection();

                // ChatCommandsPanelController hides the panel while Keyboard.Editing is true, so
                // editing is turned off before the panel is shown.
                Frame.Keyboard.Editing = false;
                Frame.CommandsPanel.ShowAndEnable();
            });
        }
    }
}
