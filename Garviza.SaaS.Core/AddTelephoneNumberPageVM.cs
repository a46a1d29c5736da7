/*
 * Holds the phone page's state; the bundle's "SetPersonalData" flag, read when arguments are
 * passed, switches the controller into its personal-data mode.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
	public class AddTelephoneNumberPageVM : ExtendedPageVM
	{
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
			SetPersonalData = bundle.GetBool("SetPersonalData");
        }

		/// <summary>
		/// Its setter is private, so only the passed arguments set it.
		/// </summary>
		public bool SetPersonalData
		{
			get;
			private set;
		}

		public override ITextFrame Title { get; } = new TextFrame { Text = "Укажите номер телефона"};

		public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();

        public ButtonFrame NextCommandBlue { get; } = new ButtonFrame { Text = "Далее" };

        public ButtonFrame NextCommandGrey { get; } = new ButtonFrame { Text = "Далее" };
    }
}
