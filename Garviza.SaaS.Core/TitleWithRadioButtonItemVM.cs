/*
 * Row with a title and a checkbox, tagged with an optional category. When it is built flat, it
 * asks for a layout named after the base layout with _Flat appended, so "Row" becomes "Row_Flat".
 * Otherwise it keeps the base name.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class TitleWithRadioButtonItemVM : ExtendedItemVM
    {
        public string Category { get; internal set; }

        public TextFrame Title { get; } = new TextFrame();

        public CheckBoxFrame CheckBox { get; } = new CheckBoxFrame();

        protected bool FlatCell { get; }

        public TitleWithRadioButtonItemVM(string title, string category = null, bool flat = false) : base()
        {
            Title.Text = title;
            Category = category;
            FlatCell = flat;
        }

        public override string GetLayoutViewName()
        {
            string name = base.GetLayoutViewName();
            return FlatCell ? (name + "_Flat") : name;
        }
    }
}
