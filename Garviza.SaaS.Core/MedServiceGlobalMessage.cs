/*
 * Pairs a service id with a MedServiceStatus as two public fields.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class MedServiceGlobalMessage
	{
		public string				ServiceId;
		public MedServiceStatus		Status;
    }
}
