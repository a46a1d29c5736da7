/*
 * Page view model for the personal area: a title and two buttons whose handlers
 * PersonalAreaBindingController assigns.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class PersonalAreaPageVM : DefaultPageVM
    { 
        public override ITextFrame Title { get; } = new TextFrame { Text = "Личный кабинет" };

        public ButtonFrame PersonalDataCommand { get; } =
            new ButtonFrame { Text = "Персональные данные" };

        public ButtonFrame MedCardCommand { get; } =
            new ButtonFrame { Text = "Электронная медицинская карта" };
    }
}
