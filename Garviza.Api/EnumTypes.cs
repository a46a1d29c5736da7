/*
 * Defines fixed value sets for consultation type and payment scenario.
 */
namespace Garviza.Api
{
    public enum GarvizaConsultationType
    {
        PRIMARY,
        SECONDARY,
    }

    public enum PayScenarioType
    {
        FER,
        AUTH_ON_CREATION,
        ONE_STEP_REQUEST,
        DEFAULT
    }
}
