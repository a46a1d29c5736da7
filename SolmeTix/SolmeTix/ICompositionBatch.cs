using System;

namespace SolmeTix
{
    public interface ICompositionBatch
    {
        void Register<T>(Func<T> factory);

        /// <summary>
        /// Registers the module assembly's [Service] classes and its frame controllers.
        /// </summary>
        void RegisterAllAssemblyControllersAndServices();
    }
}
