namespace SolmeTix
{
    /// <summary>
    /// Registers the framework's own services.
    /// </summary>
    public class SolmeTixModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.RegisterAllAssemblyControllersAndServices();
        }
    }
}
