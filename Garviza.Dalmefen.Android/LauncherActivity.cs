using System;
using Android.App;
using Android.OS;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.Dalmefen.Android
{
    /// <summary>
    /// Shows the main page, passing on the push notification's extras it was opened with, and
    /// leaves the screen to the page's activity.
    /// </summary>
    [Activity(MainLauncher = true)]
    public class LauncherActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(bundle =>
            {
                bundle.SetString("chatId", Intent.GetStringExtra("chatId"));
                bundle.SetString("conferenceId", Intent.GetStringExtra("conferenceId"));
                bundle.SetString("type", Intent.GetStringExtra("type"));
            });
            Finish();
        }
    }
}
