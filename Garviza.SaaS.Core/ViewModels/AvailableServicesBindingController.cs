/*
 * Routes taps on bookable services to booking scenarios. Bind attaches the item click handler to
 * the list. A tap from an anonymous session only asks the user to sign in. A tap from an
 * authenticated session reads the service data from the tapped item, merges its payment methods
 * into one flag value and starts the scenario that matches the service type.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using Garviza.Api;


using System;


using SolmeTix.Extended.Core;
using System.Linq;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AvailableServicesBindingController : FrameController<AvailableServicesPageVM>
    {
        protected override void Bind()
        {
            // Only item clicks are wired here; nothing in this controller fills MedServices.
            Frame.MedServices.ItemClick = OnItemClick;
        }

        /// <summary>
        /// Opens the main page only when the answer is "Да", and comes back here after it closes.
        /// </summary>
        private void ShowAutentificatedDialog()
        {
            Frame.SimpleInteractions
                .AskUser("Чтобы записаться на услугу, неоходимо авторизоваться. Открыть страницу авторизации?", null, "Нет", "Да")
                .WaitForResult()
                .OnCompletedOnUI((result) =>
                {
                    // Any result other than Yes leaves the user on this page.
                    if (result == NotificationResult.Yes)
                    {
                        CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(
                                                                     modificator: bundle =>
                                                                                 {
                                                                                     bundle.SetBool("ShouldGoBackOnClosing", true);
                                                                                 });
                    }
                });
        }

        void OnItemClick(SingleTitleWithImageItemVM itemVM)
        {
            // Anonymous users are asked to sign in, and nothing is booked for them.
            if (!CoreContext.SessionService.IsAutentificated)
            {
                ShowAutentificatedDialog();
                // Returning here means that even after sign-in, the user must tap the item again
                // to start a booking.
                return;
            }

            // The service data comes from the part attached to the tapped item, not from its title
            // or image.
            AvailableMedServicesDTO medService = itemVM.As<AvailableMedServiceItemPart>().AvailableMedServices;

            // Combines all offered payment methods into one flag value. Aggregate throws if
            // PayMethods is empty.
            PayMethodType payMethods = medService.PayMethods.Select(x => x.Method).Aggregate((x, y) => x | y);

            // Any type not listed here does nothing on click.
            switch (medService.Type)
            {
                // Each scenario starts from this frame and gets the merged flags. For a service
                // that offers two methods, both flags are set in payMethods.
                case MedServiceType.Appointment:
                    {
                        Scenarios.Appointment(Frame, payMethods);
                        break;
                    }
                case MedServiceType.DOCTOR_REQUEST:
                    {
                        Scenarios.DoctorRequest(Frame, payMethods);
                        break;
                    }
                case MedServiceType.EXAMINATION:
                    {
                        Scenarios.Examination(Frame, payMethods);
                        break;
                    }
                case MedServiceType.Waitlist:
                    {
                        Scenarios.Waitlist(Frame, payMethods);
                        break;
                    }
                case MedServiceType.CONSULTATION:
                    {
                        Scenarios.Garvizaicine(Frame, payMethods);
                        break;
                    }
            }
        }
    }
}
