/*
 * Editable personal data row: message, hint, edit command and an optional divider, all set up by
 * the constructor.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class PersonalDataEditItemVM : ExtendedItemVM
    {
        /// <summary>
        /// Action becomes the edit command. By default the message is shown, the hint uses the main
        /// style and the divider is present.
        /// </summary>
        public PersonalDataEditItemVM(string message, string hint, Action action, bool hideMessage = false, bool hintDisable = false, bool showDivider=true)
        {
            Message.Text = message;

            if (hideMessage)
                Message.Hide();
            else
                Message.ShowAndEnable();

            Hint.Text = hint;

            // A disabled hint is shown only by switching its style to the hint style; the text is
            // still set.
            if (hintDisable)
                Hint.Status.Value = TextStyleType.Hint;
            else
                Hint.Status.Value = TextStyleType.Main;

            EditCommand.Execute = action;
            Divider.Exists = showDivider;
        }

        public TextFrame Message { get; } = new TextFrame();
        public StatusTextFrame<TextStyleType> Hint { get; } = new StatusTextFrame<TextStyleType>();
        public CommandFrame EditCommand { get; } = new CommandFrame();
        public IndicatorFrame Divider { get; } = new IndicatorFrame();
    }
}
