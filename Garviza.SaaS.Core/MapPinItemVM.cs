/*
 * List row that also serves as a map pin. The Location setter raises a change notification on
 * every set, even when the value is the same. The explicit IMapPinFrame members expose the Title
 * and Label texts as the pin's title and subtitle.
 */
using SolmeTix;
using SolmeTix.Maps;
using SolmeTix.Maps.Core;

using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class MapPinItemVM : ExtendedItemVM, IGarvizaPinItemVM, IMapPinFrame
    {
        private Location _location;

        public Location Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
                FirePropertyChanged(nameof(Location));
            }
        }

        public TextFrame Label { get; } = new TextFrame();

        public TextFrame Title { get; } = new TextFrame();

        string IMapPinFrame.Title => Title.Text;
        string IMapPinFrame.Subtitle => Label.Text;

        public void Execute()
        {
        }
    }
}
