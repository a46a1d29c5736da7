/*
 * Holds the appointment id taken from the navigation arguments, which the controller uses to load
 * the service, plus the title, list and cancel button frames it fills. Title returns
 * ChangeableTitle, so text set there becomes the page title.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServiceInfoPageVM
        : DefaultPageVM
    {
        public string AppointmentId;

        public override ITextFrame Title => ChangeableTitle;

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            AppointmentId = bundle.GetString("AppointmentId");
        }

        public TextFrame ChangeableTitle { get; } = new TextFrame();
        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();
        public ButtonFrame CancelAppointment { get; } = new ButtonFrame { Text = "Отменить" };
    }
}
