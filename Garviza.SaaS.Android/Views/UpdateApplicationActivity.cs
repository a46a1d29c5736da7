using Android.App;
using Android.Content;
using SolmeTix.Extended.Android;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Uri = Android.Net.Uri;

namespace Garviza.SaaS.Android.Views
{
    /// <summary>
    /// The update prompt; its update button opens the app's page in the store.
    /// </summary>
    [Activity]
    public class UpdateApplicationActivity : BindableActivity<UpdateApplicationPageVM>, IUpdateApplication
    {
        public void OpenPlayMarketOrAppStore()
        {
            var intent = new Intent(Intent.ActionView);
            intent.SetData(Uri.Parse("market://details?id=" + Application.Context.GetType().Namespace));
            StartActivity(intent);
        }
    }
}
