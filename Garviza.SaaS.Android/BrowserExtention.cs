/*
 * Opens a URL in an outside app by sending a view intent through the application stored by
 * OnExtended. CleanUp clears that application, so ShowBrowser needs OnExtended first.
 */
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Android.App;
using Android.Content;
using Android.Net;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android
{
  public class BrowserExtention: IApplicationExtention, IBrowser
  {
    BindableApplication _app;
    public void CleanUp()
    {
      _app = null;
    }

    public void OnExtended(BindableApplication view, ApplicationVM viewModel)
    {
      _app = view;
    }

    public void ShowBrowser(string url)
    {
      Intent browserIntent = new Intent(Intent.ActionView);
      browserIntent.SetData(Uri.Parse(url));
      // NewTask lets the activity start from a context that is not itself an activity.
      browserIntent.AddFlags(ActivityFlags.NewTask);
      _app.StartActivity(browserIntent);
    }
  }
}
