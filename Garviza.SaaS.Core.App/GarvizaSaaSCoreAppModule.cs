/*
 * Registers TaldenoConfigService as the IGarvizaConfigService implementation, built through a
 * factory delegate passed to the composition batch.
 */
using SolmeTix;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core.App
{
    public class GarvizaSaaSCoreAppModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.Register<IGarvizaConfigService>(() => new TaldenoConfigService());
        }
    }
}
