/*
 * List item with a title, a label and a cost, all filled once from constructor arguments as given.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TitleAndLabelWithCostItemVM : ExtendedItemVM
    {
        /// <summary>
        /// Title, label and cost are plain text; cost is not formatted here.
        /// </summary>
        public TitleAndLabelWithCostItemVM(string title, string label, string cost)
        {
            Title.Text = title;
            Label.Text = label;
            Cost.Text = cost;
        }

        public TextFrame Label { get; } = new TextFrame();
        public TextFrame Title { get; } = new TextFrame();
        public TextFrame Cost { get; } = new TextFrame();
    }
}
