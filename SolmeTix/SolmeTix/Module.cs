/*
 * Base for a unit that adds its services to the composition through a batch.
 */
namespace SolmeTix
{
    public abstract class Module
    {
        public abstract void RegisterServices(ICompositionBatch batch);
    }
}
