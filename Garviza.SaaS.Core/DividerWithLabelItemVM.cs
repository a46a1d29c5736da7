/*
 * List row showing a divider with a caption; the constructor copies the given title into its Title
 * frame.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class DividerWithLabelItemVM: ExtendedItemVM
    {
        public TextFrame Title { get; } = new TextFrame();

        public DividerWithLabelItemVM(string title) : base()
        {
            Title.Text = title;
        }
    }
}
