/*
 * Fills the welcome text on a PIN-code page. Edit pages get a fixed prompt. Other pages get a
 * greeting built from the time of day and the current user's first name, shown once the session
 * service loads that user.
 */
using System;
using SolmeTix;
using Garviza.Api;
using Garviza.Core.PinCode;

// ReSharper disable once CheckNamespace
namespace Garviza.Core.Controllers
{
    public class PinCodePage_WellcomeMessageController : FrameController<PinCodePageVM>
    {
        protected override void Bind()
        {
            if (Frame.PageType == PinCodePageType.Edit)
            {
                Frame.WellcomeMessage.Value = "Введите PIN-код";
                return;
            }

            // Value holds only the first name, and this formatter builds the displayed greeting
            // from it.
            Frame.WellcomeMessage.ValueToString = BuildWellcomeMessage;
            // The message stays hidden until the user load completes.
            Frame.WellcomeMessage.Hide();

            CoreContext.SessionService
                .GetOrLoadCurrentUser(RecreateToken())
                .OnCompletedOnUI(result =>
                {
                    // A null result gives a null first name.
                    Frame.WellcomeMessage.Value = result?.FirstName;
                    Frame.WellcomeMessage.ShowAndEnable();
                });
        }

        private string BuildWellcomeMessage(string firstName)
        {
            var message = "Добро пожаловать";

            TimeSpan time = DateTime.Now.TimeOfDay;
            // Local time picks the greeting: for example, 05:59 takes the first branch and 06:00
            // takes the second.
            if (time < TimeSpan.FromHours(6))
                message = "Доброй ночи";
            else if (time < TimeSpan.FromHours(12))
                message = "Доброе утро";
            else if (time < TimeSpan.FromHours(18))
                message = "Добрый день";
            else if (time < TimeSpan.FromHours(24))
                message = "Добрый вечер";

            // Without a name, only the time-based greeting is shown.
            if (firstName.IsNullOrEmpty())
                return message;

            return message + ", " + firstName;
        }
    }
}
