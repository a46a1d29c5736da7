/*
 * Answer to the examination services request: the services to be booked.
 */
namespace Garviza.Api
{
    public class ExaminationServicesDTO
    {
        public ExaminationServiceDTO[] Services { get; set; }
    }
}
