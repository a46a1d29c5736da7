using System;
using System.Reflection;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// The view model is shown by the view of its base type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UseBaseTypeForNameAttribute : Attribute
    {
    }

    public static class PageHelper
    {
        public static bool ShouldExtractOnlyAttributedAssemblies { get; set; }

        /// <summary>
        /// Warms up the view models' type information off the main thread.
        /// </summary>
        public static void ExtractTypesInBackground()
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!assembly.IsDynamic && (!ShouldExtractOnlyAttributedAssemblies || assembly.FullName.StartsWith("Garviza")))
                        assembly.GetTypes();
                }
            });
        }

        /// <summary>
        /// The name of the view that shows the item: its type's name, or its base type's when the
        /// type is marked [UseBaseTypeForName].
        /// </summary>
        public static string GetItemViewModelName(Frame frame)
        {
            var type = frame.GetType();
            while (type.GetCustomAttribute<UseBaseTypeForNameAttribute>(false) != null)
                type = type.BaseType;
            return type.Name;
        }
    }
}
