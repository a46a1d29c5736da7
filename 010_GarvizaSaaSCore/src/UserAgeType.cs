using System;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Values are distinct bits so they can be combined into a set.
    /// </summary>
    [Flags]
    public enum UserAgeType
    {
        Adult = 1,
        OtherAdult = 2,
        Child = 4
    }
}
