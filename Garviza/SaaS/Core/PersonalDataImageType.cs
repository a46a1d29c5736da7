/*
 * Names the image kinds used for personal data entries.
 */
namespace Garviza.SaaS.Core
{
    public enum PersonalDataImageType
    {
        Arrow,
        Edit,
        Plus,
        ArrowRight
    }
}
