/*
 * A list item view model that shows one category name, set once in the constructor and exposed as
 * a bindable text frame.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.Core
{
    #region ItemCategoryItemVM
    public class ItemCategoryItemVM :
        ExtendedItemVM
    {
        #region Name
        public TextFrame Name { get; } = new TextFrame();
        #endregion

        #region Constructors
        public ItemCategoryItemVM(string name)
        {
            Name.Text = name;
        }
        #endregion
    }
    #endregion
}
