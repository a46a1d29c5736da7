namespace SolmeTix.Android
{
    /// <summary>
    /// Registers the Android services and the navigation manager.
    /// </summary>
    public class SolmeTixAndroidModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.RegisterAllAssemblyControllersAndServices();
        }
    }
}
