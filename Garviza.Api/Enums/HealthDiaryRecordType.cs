/*
 * Value kinds for health diary records; the zero and default member is Number.
 */
namespace Garviza.Api.Enums
{
    public enum HealthDiaryRecordType
    {
        Number,
        Boolean,
        BloodPressure,
        Other
    }
}
