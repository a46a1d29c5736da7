using System;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Card for a medical service request with status, doctor, patient and clinic.
    /// </summary>
    public class MedServiceItemVM : ExtendedItemVM
    {
        /// <summary>
        ///     Конвертация даты в строку
        /// </summary>
        private static string DateTimeToString(DateTime? date)
        {
            // A null date gives null text; otherwise the date is turned to local time, so UTC
            // 09:30 at UTC+3 shows "12:30 05.03.2024".
            if (!date.HasValue) return null;
            return date.Value.ToLocalTime().ToString("HH:mm dd.MM.yyyy");
        }

        /// <summary>
        ///     Специальность
        /// </summary>
        public TextFrame Specialization { get; } = new TextFrame();

        /// <summary>
        ///     ФИО доктора
        /// </summary>
        public TextFrame DoctorName { get; } = new TextFrame();

        /// <summary>
        ///     ФИО пациента
        /// </summary>
        public TextFrame PatientName { get; } = new TextFrame();

        /// <summary>
        ///     Картинка статуса заявки
        /// </summary>
        public ValueFrame<MedServiceStatus> StatusImage { get; } = new ValueFrame<MedServiceStatus>();

        /// <summary>
        ///     Текст статуса заявки
        /// </summary>
        public StatusTextFrame<ServiceStatusColor> StatusText { get; } = new StatusTextFrame<ServiceStatusColor>();

        /// <summary>
        ///     Наименование клиники
        /// </summary>
        public TextFrame ClinicName { get; } = new TextFrame();

        /// <summary>
        ///     Лэйбл "Дата:"
        /// </summary>
        public TextFrame DataLabel { get; } = new TextFrame();

        /// <summary>
        ///     Адрес клиники
        /// </summary>
        public TextFrame Adress { get; } = new TextFrame();

        /// <summary>
        ///     Дата заявки
        /// </summary>
        public ValueFrame<DateTime?> Date { get; } = new ValueFrame<DateTime?>
        {
            ValueToString = DateTimeToString
        };

        /// <summary>
        ///     Статус заявки
        /// </summary>
        public ValueFrame<MedServiceStatus> Status { get; } = new ValueFrame<MedServiceStatus> {Value = MedServiceStatus.UNDER_CONSIDERATION};

        /// <summary>
        ///     Тип услуги
        /// </summary>
        public ValueFrame<MedServiceType> MedType { get; } = new ValueFrame<MedServiceType> {Value = MedServiceType.CONSULTATION};
    }
}
