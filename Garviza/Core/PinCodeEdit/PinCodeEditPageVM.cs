/*
 * View model for the page that sets up a PIN code. It shows a shared PinCodeFrame keypad and
 * prompts to create the PIN and then repeat it, plus a mismatch message, along with buttons for
 * PIN settings, PIN length and turning the PIN off. Its one argument, FromScenario, is read after
 * the base class has handled the bundle.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.Core.PinCodeEdit
{
    public class PinCodeEditPageVM :
        DefaultPageVM
    {
        #region Public properties
        #region Title
        private TextFrame _title = new TextFrame { Text = "PIN-код" };
        public override ITextFrame Title
        {
            get
            {
                return _title;
            }
        }
        #endregion
        #region PinCode
        public PinCodeFrame PinCode { get; } = new PinCodeFrame();
        #endregion
        #region OnError
        public Action OnError;
        #endregion
        #region Message
        /// <summary>
        /// The first prompt asks the user to create a PIN code for signing in.
        /// </summary>
        public TextFrame Message { get; } = new TextFrame { Text = "Придумайте PIN-код для входа" };
        #endregion
        #region RepeatMessage
        /// <summary>
        /// The second prompt asks the user to enter the same PIN again.
        /// </summary>
        public TextFrame RepeatMessage { get; } = new TextFrame { Text = "Повторите PIN-код для входа" };
        #endregion
        #region ErrorMessage
        /// <summary>
        /// Text shown when the two entries differ.
        /// </summary>
        public TextFrame ErrorMessage { get; } = new TextFrame { Text = "PIN-коды не совпадают" };
        #endregion
        #region FromScenario
        public bool FromScenario {
            get;
            set;
        }
        #endregion
        #endregion

        #region Commands
        #region PinCodePropertiesButton
        public CommandFrame PinCodePropertiesButton { get; } = new CommandFrame();
        #endregion
        #region PinCodeLengthButton
        /// <summary>
        /// The label names four digits, which is also the MaxLength that PinCodeFrame's constructor
        /// sets. This code does not link the two.
        /// </summary>
        public ButtonFrame PinCodeLengthButton { get; } = new ButtonFrame { Text = "PIN-код из 4 цифр" };
        #endregion
        #region PinCodeDeleteButton
        public ButtonFrame PinCodeDeleteButton { get; } = new ButtonFrame { Text = "Отключить PIN-код" };
        #endregion
        #endregion

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // The base call runs first so that the default page arguments are handled before this
            // page reads its own key.
            base.OnPassArguments(bundle);
            FromScenario = bundle.GetBool("FromScenario");
        }
    }
}
