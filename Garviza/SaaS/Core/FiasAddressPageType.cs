namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Тип страницы выбора адреса
    /// </summary>
    public enum FiasAddressPageType
    {
        /// <summary>
        /// Выбор адреса при составлении заявки
        /// </summary>
        DoctorRequest,

        /// <summary>
        /// Выбор адреса на странице просмотра и редактирования личных данных
        /// </summary>
        PersonalData
    }
}
