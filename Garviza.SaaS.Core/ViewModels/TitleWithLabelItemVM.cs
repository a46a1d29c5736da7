/*
 * Map pin item with an optional title and label, a command and an optional flat layout.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TitleWithLabelItemVM : MapPinItemVM
    {
        /// <summary>
        /// Null or empty title and label hide their inherited frames instead of being set.
        /// </summary>
        public TitleWithLabelItemVM(string title = null, string label = null, bool flat = false)
        {
            FlatCell = flat;

            if (title.IsNullOrEmpty())
                Title.Hide();
            else
                Title.Text = title;

            if (label.IsNullOrEmpty())
                Label.Hide();
            else
                Label.Text = label;
        }

        protected bool FlatCell { get; }

        public CommandFrame Command { get; } = new CommandFrame();

        /// <summary>
        /// Appends _Flat to the base name when flat, so a base name X becomes X_Flat.
        /// </summary>
        public override string GetLayoutViewName()
        {
            var res = base.GetLayoutViewName();

            return FlatCell ? res + "_Flat" : res;
        }
    }
}
