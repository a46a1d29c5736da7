using SolmeTix;
using TrueConfXamarinSDK;

namespace Garviza.SaaS.Android
{
    /// <summary>
    /// Registers this assembly's services and controllers, and the TrueConf SDK.
    /// </summary>
    public class GarvizaSaaSAndroidModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.RegisterAllAssemblyControllersAndServices();
            batch.Register<ITrueConfXamarinSDK>(() => new TrueConfSDK());
        }
    }
}
