/*
 * Plugs this assembly into the app's composition by handing it whole to the batch in a single
 * registration call.
 */
using SolmeTix;

namespace Garviza.Api
{
    /// <summary>
    /// Registers GarvizaApi and GarvizaApiSocketTracker.
    /// </summary>
    public class GarvizaApiModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.RegisterAllAssemblyControllersAndServices();
        }
    }
}
