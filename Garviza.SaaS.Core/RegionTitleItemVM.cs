/*
 * List row with a title and a selection indicator frame.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class RegionTitleItemVM: ExtendedItemVM
    {
        public TextFrame Title { get; } = new TextFrame();

        public IndicatorFrame Selection { get; } = new IndicatorFrame();
    }
}
