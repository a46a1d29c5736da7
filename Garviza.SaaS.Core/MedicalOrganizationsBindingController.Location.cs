using SolmeTix;

namespace Garviza.SaaS.Core
{
	public partial class MedicalOrganizationsBindingController
	{
		/// <summary>
		/// Centres the map on the user once a location fix arrives; without one the map stays put.
		/// </summary>
		void UpdateUserLocation()
		{
			_locationService.TryGetLocation(300).OnCompletedOnUI(location =>
			{
				if (location != null && !location.Undefined)
					OnUserLocationReceived(location);
			});
		}
	}
}
