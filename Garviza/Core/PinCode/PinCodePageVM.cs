/*
 * View model for the PIN entry page. Navigation arguments arrive through OnPassArguments, which
 * sets the page type, the start page, the geolocation flag and the chat and instance identifiers.
 * The shared PinCodeFrame holds the digits typed so far. The welcome and attempts-left frames hold
 * values that the owner of the page fills in.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System;
using System.Text;
using Garviza.Api.Entities;
using Garviza.Core.Helpers;
using Garviza.SaaS.Core.ViewModels;
using Garviza.Api.Enums;

namespace Garviza.Core.PinCode
{
    public class PinCodePageVM : DefaultPageVM
    {
        /// <summary>
        /// Bundle key under which the caller passes the page type.
        /// </summary>
        public const string PIN_CODE_PAGE_TYPE = "PIN_CODE_PAGE_TYPE";

        #region Public properties
        #region PageType
        /// <summary>
        /// Only OnPassArguments sets this value, so it keeps its default until arguments are
        /// passed.
        /// </summary>
        internal PinCodePageType PageType { get; private set; }
        #endregion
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
        /// <summary>
        /// A public delegate field for a handler that the caller supplies. It stays null until
        /// something assigns it.
        /// </summary>
        public Action OnError;
        #endregion
        #region WellcomeMessage
        public ValueFrame<string> WellcomeMessage { get; } = new ValueFrame<string>();
        #endregion
        #region AttemptsLeftMessage
        /// <summary>
        /// The text agrees in number with the count through DeclensionGenerator, e.g. 1 gives
        /// "Остался 1 попытка", while 3 gives "Осталось 3 попытки".
        /// </summary>
        public ValueFrame<int> AttemptsLeftMessage { get; } = new ValueFrame<int>
        {
            ValueToString = (value) =>
            {
                return $"{DeclensionGenerator.Generate(value, "Остался", "Осталось", "Осталось")} {value} {DeclensionGenerator.Generate(value, "попытка", "попытки", "попыток")}";
            }
        };
        #endregion
        #region SendGeo
        public bool SendGeo { get; set; }
        #endregion
        #region StartPageVM
        public StartPage StartPageVM;
        #endregion
        #region ChatId
        public string ChatId;
        #endregion
        #region InstanceId
        public string InstanceId;
        #endregion

        /// <summary>
        /// Each value is read by a fixed key, and this method does not call base.OnPassArguments.
        /// </summary>
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // If the bundle has no page type, the page treats itself as a sign-in page.
            PageType = bundle.GetEnum<PinCodePageType>(PIN_CODE_PAGE_TYPE, PinCodePageType.SignIn);
            // If the key is missing, the fallback is default(StartPage), which is the enum's zero
            // value.
            StartPageVM = bundle.GetEnum("StartPageVM", default(StartPage));
            SendGeo = bundle.GetBool("SendGeo");
            ChatId = bundle.GetString("ChatId");
            InstanceId = bundle.GetString("InstanceId");
        }

        #endregion
    }
}
