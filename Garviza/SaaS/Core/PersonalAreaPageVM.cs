/*
 * Personal area page view-model offering a title and two buttons, one for personal data and one
 * for the electronic medical card. It holds no state and does no work of its own, so what each
 * button does is decided wherever these frames are handled.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Device.Core;
using SolmeTix.Extended.Core;
using SolmeTix.Logging;
using SolmeTix.LazyProvider;
using Garviza.Api;
using Garviza.SaaS.Core.DAO;
using Garviza.SaaS.Core.ViewModels;
using Garviza.SaaS.Core.WebAPI.Request.GarvizaService;


namespace Garviza.SaaS.Core
{
    public class PersonalAreaPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Личный кабинет" };
        public ButtonFrame PersonalDataCommand { get; } = new ButtonFrame { Text = "Персональные данные" };
        public ButtonFrame MedCardCommand { get; } = new ButtonFrame { Text = "Электронная медицинская карта" };
    }
}
