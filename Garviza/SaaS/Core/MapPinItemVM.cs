/*
 * Presents a map pin as an item view model: setting Location raises a change notification, and the
 * pin's title and subtitle come from two text frames.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;

namespace Garviza.SaaS.Core
{
    public class MapPinItemVM : ExtendedItemVM, IGarvizaPinItemVM, IMapPinFrame, ITitleItemVM
    {
        private Location _location;
        public Location Location
        {
            get => _location;
            set
            {
                _location = value;
                FirePropertyChanged(nameof(Location));
            }
        }

        /// <summary>
        /// Read on each access, so the pin shows later edits to the Title and Label text.
        /// </summary>
        string IMapPinFrame.Title => Title.Text;
        string IMapPinFrame.Subtitle => Label.Text;

        public TextFrame Label { get; } = new TextFrame();
        public TextFrame Title { get; } = new TextFrame();

        public void Execute()
        {
        }
    }
}
