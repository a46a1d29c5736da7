using System;

namespace SolmeTix
{
    /// <summary>
    /// Marks a class that RegisterAllAssemblyControllersAndServices registers under the interfaces
    /// and base classes it serves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    /// <summary>
    /// The controller binds before the other controllers of its frame.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RunsBeforeAllAttribute : Attribute
    {
    }

    /// <summary>
    /// The controller binds after the other controllers of its frame.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RunsAfterAllAttribute : Attribute
    {
    }
}
