/*
 * Carries vaccination data with no logic: two arrays of the same schedule type, each entry a name
 * with age ranges given as integer bounds.
 */
namespace Garviza.Api.Domain
{
    public class VaccinationInfoDTO
    {
        public VaccinationScheduleDTO[] NationalSchedule { get; set; }

        public VaccinationScheduleDTO[] UserVaccination { get; set; }
    }

    public class VaccinationScheduleDTO
    {
        public string Name { get; set; }

        public AgeRangeDTO[] AgeRanges { get; set; }
    }

    public class AgeRangeDTO
    {
        public int MinAge { get; set; }

        public int MaxAge { get; set; }
    }
}
