/*
 * Module whose service registration asks the composition batch to register this assembly's
 * controllers and services in one call.
 */
using SolmeTix;
using System.Resources;
using SolmeTix.Extended.Core;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using SolmeTix.Network.Core;

namespace Garviza.SaaS.Core
{
    public class CoreModule : Module
    {
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.RegisterAllAssemblyControllersAndServices();
        }
    }
}
