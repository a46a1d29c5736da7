/*
 * Gets the user's position for a map frame: it checks location permission, tries a location lookup
 * with a 300 limit, and returns the configured default location when the result is undefined.
 */
namespace Garviza.SaaS.Core
{
	using System;
	using System.Threading.Tasks;
	using SolmeTix;
	using SolmeTix.Extended;
	using SolmeTix.Maps.Core;

	public static class MapFrameExtentionMethods
	{
		public async static Task<Location> GetUserLocationOrDefault(this MapFrame<MapPinItemVM> frame) {
			await Service<IPermissionsService>.GetInstance().CheckLocationPermission();
			var userLocation = await Service<ILocationService>.GetInstance().TryGetLocation(300) ;
			if (userLocation.Undefined) {
				return CoreContext.Features.DefaultLocation;
			}
			return userLocation;
		}
	}
}
