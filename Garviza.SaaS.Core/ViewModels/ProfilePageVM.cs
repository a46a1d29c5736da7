/*
 * Profile page model with a fixed title and one button per profile action.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// ProfileBindingController assigns every button's action and hides buttons by feature flag.
    /// </summary>
    public class ProfilePageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Настройки" };
        public ButtonFrame PersonalAreaCommand { get; } = new ButtonFrame { Text = "Личный кабинет" };
        public ButtonFrame ServicesRenderedCommand { get; } = new ButtonFrame { Text = "Стоимость оказанных услуг" };
        public ButtonFrame ArchiveServicesCommand { get; } = new ButtonFrame { Text = "Архив услуг" };
        public ButtonFrame MedicalOrganizationsCommand { get; } = new ButtonFrame { Text = "Справочник медорганизаций" };
        public ButtonFrame DistrictCommand { get; } = new ButtonFrame { Text = "Поиск участка" };
        public ButtonFrame DoctorScheduleCommand { get; } = new ButtonFrame { Text = "Справочник врачей" };
        public ButtonFrame TechnicalSupportCommand { get; } = new ButtonFrame { Text = "Техническая поддержка" };
        public ButtonFrame RegionCommand { get; } = new ButtonFrame { Text = "Сменить регион" };
        /// <summary>
        /// LogoutCommand and LoginCommand visibility is also set by ProfileAuthButtonController,
        /// which keeps exactly one of the two shown depending on the session.
        /// </summary>
        public ButtonFrame LogoutCommand { get; } = new ButtonFrame { Text = "Выйти из учетной записи" };
        public ButtonFrame LoginCommand { get; } = new ButtonFrame { Text = "Авторизоваться" };
    }
}
