/*
 * Registers GarvizaDalmefenFeatures with the composition batch, through a construction lambda, as
 * the IGarvizaSaaSFeatures implementation.
 */
using SolmeTix;
using Garviza.SaaS.Core;

namespace Garviza.Dalmefen.Core
{
    public class GarvizaDalmefenCoreModule : Module
    {
		public override void RegisterServices(ICompositionBatch batch) {
			batch.Register<IGarvizaSaaSFeatures>(() => new GarvizaDalmefenFeatures());
        }
    }
}
