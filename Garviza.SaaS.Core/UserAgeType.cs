/*
 * Bit-flag set of age categories that can be combined with bitwise OR.
 */
using System;

namespace Garviza.SaaS.Core
{
    [Flags]
    public enum UserAgeType
    {
        None = 0,
        Adult = 1,
        OtherAdult = 2,
        Child = 4
    }
}
