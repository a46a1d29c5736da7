namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Тип контекста информации обратной связи с ЛПУ
    /// </summary>
    public enum ClinicFeedbackInfoType
    {
        /// <summary>
        /// Комментарий о ЛПУ
        /// </summary>
        Clinic,

        /// <summary>
        /// Комментарий по теме обратной связи
        /// </summary>
        Topic
    }
}
