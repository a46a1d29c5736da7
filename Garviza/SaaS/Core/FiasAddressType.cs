namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Тип адреса в справочнике ФИАС
    /// </summary>
    public enum FiasAddressType
    {
        /// <summary>
        /// Регион
        /// </summary>
        Region,

        /// <summary>
        /// Район
        /// </summary>
        District,

        /// <summary>
        /// Город
        /// </summary>
        City,

        /// <summary>
        /// Населённый пункт
        /// </summary>
        Locality,

        /// <summary>
        /// Улица
        /// </summary>
        Street
    }
}
