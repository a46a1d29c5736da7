/*
 * Names the two units a blood pressure value can use, MM or kPa.
 */
namespace Garviza.SaaS.Core.Domain
{
    public enum BloodPressureUnit
    {
        MM,
        kPa
    }
}
