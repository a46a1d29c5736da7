using Android.App;
using Android.Content;
using SolmeTix.Extended.Android;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Implementations
{
    [SolmeTix.Service]
    public class ApplicationService : IApplicationService
    {
        /// <summary>
        /// Brings the activity in front back to the front, without a new instance.
        /// </summary>
        public void AwakeApplicationFromBackground()
        {
            var activity = BindableApplication.CurrentActivity;
            if (activity == null)
                return;
            var intent = new Intent(Application.Context, activity.GetType());
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ReorderToFront);
            Application.Context.StartActivity(intent);
        }
    }
}
