/*
 * Marks a medical test as either completed or still waiting.
 */
namespace Garviza.Core
{
    public enum MedicalTestStatus
    {
        Completed,
        Waiting
    }
}
