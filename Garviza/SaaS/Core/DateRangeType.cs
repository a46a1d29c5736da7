namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Тип выбора диапазона дат
    /// </summary>
    public enum DateRangeType
    {
        /// <summary>
        /// Любой день
        /// </summary>
        AnyDate = 0,

        /// <summary>
        /// Дни недели
        /// </summary>
        ChooseWeekdays = 1,

        /// <summary>
        /// Диапазон дат
        /// </summary>
        InputDateTimeRange
    }
}
