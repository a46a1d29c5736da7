using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Выбор услуги "ПЦР", "Приём специалиста", и т.д.
    /// </summary>
    [UseBaseTypeForName]
    public class ServiceSelectionPageVM : SelectionPageVM
    {
        /// <summary>
        /// Adds no members; everything this page shows comes from the shared list, title, search
        /// field and refresh frame of SelectionPageVM.
        /// </summary>
        public ServiceSelectionPageVM()
        {
            
        }
    }
}
