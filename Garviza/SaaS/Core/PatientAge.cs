/*
 * Defines patient age categories and combinable Flags values for user age types.
 */
using System;

namespace Garviza.SaaS.Core
{
    public enum PatientAgeType
    {
        BABY,
        ADULT
    }

    [Flags]
    public enum UserAgeType
    {
        Adult = 1, OtherAdult = 2, Child = 4
    }
}
