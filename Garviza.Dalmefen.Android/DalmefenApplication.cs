/*
 * Starts the Dalmefen Android app on the BindableApplication base by supplying the modules to
 * register, the root view model and its extensions.
 */
using System;
using Android.App;
using Android.Runtime;
using SolmeTix;
using SolmeTix.Android;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.Dalmefen.Core;
using Garviza.SaaS.Android;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.App;

namespace Garviza.Dalmefen.Android
{
    /// <summary>
    /// The app: the core's, the config's, Dalmefen's, the API's and the Android head's modules, and
    /// the application model with its dialogs and browser.
    /// </summary>
    [Application]
    public class DalmefenApplication : BindableApplication
    {
        /// <summary>
        /// Xamarin needs this constructor to wrap the existing Java application object, and it only
        /// passes both arguments to the base.
        /// </summary>
        public DalmefenApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Lists core first and this Android head's own module last.
        /// </summary>
        protected override Module[] GetModules()
        {
            return new Module[]
            {
                new CoreModule(),
                new GarvizaSaaSCoreAppModule(),
                new GarvizaDalmefenCoreModule(),
                new GarvizaApiModule(),
                new GarvizaSaaSAndroidModule(),
            };
        }

        protected override ApplicationVM CreateApplicationVM()
        {
            // The root model comes from the shared SaaS core rather than from a Dalmefen-specific
            // class.
            return new GarvizaSaaSApplicationVM();
        }

        protected override IApplicationExtention[] GetApplicationExtentions()
        {
            // SimpleInteractions sits alongside RegionQuestionDialogExtention, which asks the view
            // model for ISimpleInteractions when it is extended.
            return new IApplicationExtention[]
            {
                new SimpleInteractions(),
                new BrowserExtention(),
                new UserAgreementDialogExtention(),
                new IncomingCallDialogExtention(),
                new RegionQuestionDialogExtention(),
            };
        }
    }
}
