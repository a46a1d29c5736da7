/*
 * Holds the OMS page's state; a caller may pass a "NextCommandBlue" string in the bundle to
 * relabel both next buttons.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
	public class AddOmsPageVM : ExtendedPageVM
	{
		protected override void OnPassArguments(IPageVMBundle bundle)
		{
			// An absent or empty value keeps the default label on both buttons.
			if (!bundle.GetString("NextCommandBlue").IsNullOrEmpty())
			{
				NextCommandBlue.Text = bundle.GetString("NextCommandBlue");
				NextCommandGrey.Text = bundle.GetString("NextCommandBlue");
			}
		}

		public override ITextFrame Title { get; } = new TextFrame { Text = "Укажите номер полиса ОМС" };

		public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();

		public ButtonFrame NextCommandBlue { get; } = new ButtonFrame { Text = "Далее" };

		public ButtonFrame NextCommandGrey { get; } = new ButtonFrame { Text = "Далее" };
	}
}
