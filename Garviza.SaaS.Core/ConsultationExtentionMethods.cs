/*
 * Decides whether a consultation can be joined from the mobile app.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public static class ConsultationExtentionMethods
	{
		public static bool CanConnect( this ConsultationLOM consultationLOM )
		{
			if( consultationLOM == null )
			{
				return false;
			}

			// True only for a Scheduled or Active consultation whose ConfUrlMobile is not null,
			// empty or whitespace; ConfUrl is not checked.
			return ( consultationLOM.Status == ConsultationStatus.Scheduled || consultationLOM.Status == ConsultationStatus.Active ) && !string.IsNullOrWhiteSpace( consultationLOM.ConfUrlMobile );
		}
	}
}
