using System;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using SolmeTix;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    /// <summary>
    /// What a user does with the started app: press, type, wait for a page or a dialog. Every
    /// change runs on the main loop.
    /// </summary>
    public static class App
    {
        public const string Email = "patient@example.org";
        public const string Password = "patient123";

        public static void Run(Action action)
        {
            StartedApp.Ensure();
            StartedApp.RunOnMain(action);
        }

        public static T Run<T>(Func<T> func)
        {
            var result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        public static void Press(CommandFrame command)
        {
            Run(() => command.Execute());
        }

        public static void Type(TextFrame editor, string text)
        {
            Run(() => editor.Text = text);
        }

        /// <summary>
        /// The page of type T once it is the current page.
        /// </summary>
        public static T Page<T>() where T : ExtendedPageVM
        {
            StartedApp.Ensure();
            Assert.True(StartedApp.WaitFor(() => CoreContext.GlobalNavigationManager.CurrentPageVM is T),
                $"{typeof(T).Name} not shown; current: {CoreContext.GlobalNavigationManager.CurrentPageVM?.GetType().Name}");
            return (T)CoreContext.GlobalNavigationManager.CurrentPageVM;
        }

        /// <summary>
        /// Presses the Back key once the current page's activity is in front.
        /// </summary>
        public static void Back()
        {
            var page = Page<ExtendedPageVM>();
            Activity activity = null;
            Assert.True(StartedApp.WaitFor(() => ((activity = BindableApplication.CurrentActivity) as BindableActivity)?.ViewModel == page),
                $"{page.GetType().Name}'s activity is not in front");
            Run(() => activity.OnBackPressed());
        }

        /// <summary>
        /// The alert dialog showing the text, pressed with the button given (if any).
        /// </summary>
        public static AlertDialog Dialog(string text, DialogButtonType? press = null)
        {
            AlertDialog found = null;
            Assert.True(StartedApp.WaitFor(() => (found = Android.App.Dialog.Showing.OfType<AlertDialog>()
                .FirstOrDefault(x => $"{x.Title} {x.Message}".Contains(text))) != null), $"no dialog \"{text}\"");
            if (press != null)
                Run(() => found.PressButton(press.Value));
            return found;
        }

        public static void Toast(string text)
        {
            Assert.True(StartedApp.WaitFor(() => Android.Widget.Toast.Shown.Any(x => x.Text == text)), $"no toast \"{text}\"");
        }

        /// <summary>
        /// Signs in as the seeded patient through the e-mail sign-in page, unless signed in.
        /// </summary>
        public static TabsPageVM SignedIn()
        {
            CloseDialogs();
            if (!CoreContext.SessionService.IsAutentificated)
            {
                Run(() => CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.ClearStack));
                var login = Page<EmailLoginPageVM>();
                Type(login.Login, Email);
                Type(login.Password, Password);
                Press(login.MakeLogin);
            }
            else
            {
                Run(() => CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>());
            }
            return Page<TabsPageVM>();
        }

        /// <summary>
        /// Signs out, unless signed out, and shows the main page as a sign-out does.
        /// </summary>
        public static MainPageVM SignedOut()
        {
            CloseDialogs();
            if (CoreContext.SessionService.IsAutentificated)
                Run(() => CoreContext.SessionService.Logout());
            Assert.True(StartedApp.WaitFor(() => !CoreContext.SessionService.IsAutentificated));
            Run(() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.ClearStack, null, bundle => bundle.SetBool("NeedsSkipEnterActions", true)));
            return Page<MainPageVM>();
        }

        /// <summary>
        /// The views in the content of the activity in front.
        /// </summary>
        public static View[] Content()
        {
            return Run(() =>
            {
                var content = BindableApplication.CurrentActivity.FindViewById<ViewGroup>(Android.Resource.Id.Content);
                return Enumerable.Range(0, content.ChildCount).Select(content.GetChildAt).ToArray();
            });
        }

        public static void CloseDialogs()
        {
            Run(() => Android.App.Dialog.Showing.ToList().ForEach(x => x.Dismiss()));
        }
    }
}
