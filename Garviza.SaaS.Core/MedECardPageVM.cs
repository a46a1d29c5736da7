/*
 * Page with a title and a web frame whose URL is read from the feature settings when the page
 * model is constructed.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class MedECardPageVM:DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Электронная медицинская карта"   };

        public WebFrame MedCardWeb { get; } = new WebFrame { Url = CoreContext.Features.IemkURL };
    }
}
