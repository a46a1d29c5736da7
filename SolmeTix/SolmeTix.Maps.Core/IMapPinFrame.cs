/*
 * Describes a map pin: its title, subtitle, location and an action to run.
 */
namespace SolmeTix.Maps.Core
{
    public interface IMapPinFrame
    {
        string Title { get; }

        string Subtitle { get; }

        Location Location { get; }

        void Execute();
    }
}
