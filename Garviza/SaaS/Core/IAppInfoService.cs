using System;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// App settings for the selected server; the feature flags below are meaningful only once
    /// IsAppInfoLoaded is true.
    /// </summary>
    public interface IAppInfoService
    {
        /// <summary>
        /// Ищет в БД запись о приложении по его типу и версии, и выставляет свойсто AppInfoService.IsAppInfoLoaded в true после того, как был найден объект со свойствами.
        /// </summary>
        /// <param name="app"> Выссталяются все свойсва приложение для текущего выбранного сервера </param>
        void SetAppInfoForCurrentServerUrl(AppDTO app);

        /// <summary>
        /// Модуль поиска ближайшей поликлиники доступен
        /// </summary>
        bool DistrictSearchAvailable { get; }

        /// <summary>
        /// Модуль позволяющий смотреть историю обращений в различные медицинские организации доступен
        /// </summary>
        bool ServiceHistoryAvailable { get; }

        /// <summary>
        /// Доступен функционал поиска по сайтам "Проекта"
        /// </summary>
        bool InfoCatalogsAvailable { get; }

        /// <summary>
        /// У пациента можно выбирать и указывать субъект
        /// </summary>
        bool RegionSelectionAvailable { get; }

        /// <summary>
        /// В защищённой зоне доступны дневники здоровья
        /// </summary>
        bool HealthDiaryAvailable { get; }

        /// <summary>
        /// Формат обратной связи
        /// </summary>
        string FeedbackFormName { get; }

        /// <summary>
        /// В защищённой зоне доступна обратная связь с ЛПУ
        /// </summary>
        bool FeedbackClinicFormAvailable { get; }

        /// <summary>
        /// Доступно отслеживание перемещения врачей
        /// </summary>
        bool PatientTrackingAvailable { get; }

        /// <summary>
        /// Обязательность указания адреса при создании заявки на посещение врача
        /// </summary>
        bool PatientAddressMandatory { get; }

        /// <summary>
        /// Доступно взаимодействие с внешними устройствами
        /// </summary>
        bool HealthDiaryDeviceIntegrationAvailable { get; }

        /// <summary>
        /// Доступно создание шаблонов для дневника здоровья ("Здоровое сердце")
        /// </summary>
        bool HealthDiaryTemplatesAvailable { get; }

        /// <summary>
        /// Доступны списки маршрутных листов
        /// </summary>
        bool RouteListsAvailable { get; }

        /// <summary>
        /// Скрывать неактуальные записи
        /// </summary>
        bool HideExpiredRecords { get; }

        /// <summary>
        /// Отображение кнопки записи в лист ожидания на городском портале
        /// </summary>
        bool ShowWaitingList { get; }

        /// <summary>
        /// Portal settings object from the server description.
        /// </summary>
        PatientPortalSettingDTO PatientPortalSetting { get; }

        /// <summary>
        /// Identifier of the COVID health diary template.
        /// </summary>
        string HealthDiaryCovidTemplateId { get; }

        /// <summary>
        /// Sign-in methods the server allows.
        /// </summary>
        AuthType[] AuthTypes { get; }

        /// <summary>
        /// Nullable, so an unset value stays distinct from false.
        /// </summary>
        bool? DmsForChildrenAvailable { get; }

        /// <summary>
        /// Link to the personal data agreement.
        /// </summary>
        Uri PersonalDataAgreementURL { get; }

        /// <summary>
        /// Link to the user agreement.
        /// </summary>
        Uri UserAgreementURL { get; }

        /// <summary>
        /// Link to the electronic medical record.
        /// </summary>
        Uri IemkURL { get; }

        /// <summary>
        /// Link to the COVID vaccination form.
        /// </summary>
        Uri CovidVaccinationFormUrl { get; }

        /// <summary>
        /// Whether PIN code sign-in is offered.
        /// </summary>
        bool PinCodeAvailable { get; }

        bool MedCardRecordAvailable { get; }

        bool CheckPatientRegistrationClinicAvailable { get; }

        bool ReviewServiceAvailable { get; }

        bool ShowRelativeInterface { get; }

        string DiagnosesLinkName { get; }

        bool AppointmentChanged { get; }

        /// <summary>
        /// Whether image studies can be viewed; DicomFormats lists the accepted formats.
        /// </summary>
        bool DicomAvailable { get; }

        string[] DicomFormats { get; }
        /// <summary>
        /// Regions that the user can choose from.
        /// </summary>
        string[] AvailableRegions { get; }

        Uri QuestionnairesUrl { get; }

        bool MedicationNotificationAvailable { get; }

        bool HealthUnderControlAvailable { get; }

        /// <summary>
        /// Becomes true once SetAppInfoForCurrentServerUrl has found the app record.
        /// </summary>
        bool IsAppInfoLoaded { get; }

        string FAQLabel { get; }
    }
}
