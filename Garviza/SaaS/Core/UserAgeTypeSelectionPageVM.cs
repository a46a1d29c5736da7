/*
 * Selection page that reuses every frame of SelectionPageVM unchanged.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    [UseBaseTypeForName]
    public class UserAgeTypeSelectionPageVM : SelectionPageVM
    {
        /// <summary>
        /// Implicit base constructor call builds the title, list, search and refresh frames.
        /// </summary>
        public UserAgeTypeSelectionPageVM()
        {
        }
    }
}
