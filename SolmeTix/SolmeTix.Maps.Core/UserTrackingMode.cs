/*
 * Modes for the map's tracking of the user: none, or follow.
 */
namespace SolmeTix.Maps.Core
{
    public enum UserTrackingMode
    {
        None,
        Follow,
    }
}
