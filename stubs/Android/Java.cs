// Stand-in for the Java and Android runtime bindings' base members (Java.Lang, Android.Runtime): there is no Java VM here.
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of the bound Java types; the handle of a Java peer means nothing here.
    /// </summary>
    public class Object
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// The ids are constants here, so there is nothing to update.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
