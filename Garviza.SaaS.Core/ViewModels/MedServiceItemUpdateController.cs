/*
 * Keeps a medical service list item in step with its lazily loaded service model. Bind subscribes
 * to the part's model, and each non-null update is written to the frames on the UI thread. The
 * status picks the status image visibility, the text colour and a text that, for approved,
 * declined and under-consideration services, differs between DMS and other pay methods. Doctor,
 * patient, specialization, date, clinic and status values are then copied over.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServiceItemUpdateController : PartController<MedServiceItemVM, MedServiceItemPart>
    {
        protected override void Bind()
        {
            this.TrackLazyObject(Part.MedServiceLOM, Updated);
        }


        private void Updated(MedServiceLOM medService)
        {
            // A null model leaves the item unchanged.
            if (medService == null) return;

            RunOnUIThread(() =>
            {
                // Set for every update, while visibility depends on the status below.
                Frame.StatusImage.Value = medService.Status;

                // A status not matched below leaves the image visibility and status text as they
                // were.
                switch (medService.Status)
                {
                    // Open statuses (under consideration, approved, declined) show the image in
                    // blue, green or red.
                    case Api.MedServiceStatus.UNDER_CONSIDERATION:
                        Frame.StatusImage.ShowAndEnable();
                        Frame.StatusText.Status.Value = ServiceStatusColor.Blue;
                        if (medService.PayMethod == Api.PayMethodType.DMS)
                            Frame.StatusText.Text = "На согласовании страховой";
                        else
                            Frame.StatusText.Text = "На согласовании";
                        break;
                    case Api.MedServiceStatus.APPROVED:
                        Frame.StatusImage.ShowAndEnable();
                        Frame.StatusText.Status.Value = ServiceStatusColor.Green;
                        if (medService.PayMethod == Api.PayMethodType.DMS)
                            Frame.StatusText.Text = "Согласовано страховой";
                        else
                            Frame.StatusText.Text = "Заявка принята";
                        break;
                    case Api.MedServiceStatus.DECLINED:
                        Frame.StatusImage.ShowAndEnable();
                        Frame.StatusText.Status.Value = ServiceStatusColor.Red;
                        if (medService.PayMethod == Api.PayMethodType.DMS)
                            Frame.StatusText.Text = "Отклонено страховой";
                        else
                            Frame.StatusText.Text = "Заявка отклонена";
                        break;
                    // Closed statuses hide the image and use gray.
                    case Api.MedServiceStatus.CANCELLED:
                        Frame.StatusImage.Hide();
                        Frame.StatusText.Status.Value = ServiceStatusColor.Gray;
                        if (medService.PayMethod == Api.PayMethodType.DMS)
                            Frame.StatusText.Text = "Заявка отменена";
                        else
                            Frame.StatusText.Text = "Заявка отменена";
                        break;
                    case Api.MedServiceStatus.COMPLETED:
                        Frame.StatusImage.Hide();
                        Frame.StatusText.Status.Value = ServiceStatusColor.Gray;
                        if (medService.PayMethod == Api.PayMethodType.DMS)
                            Frame.StatusText.Text = "Услуга оказана";
                        else
                            Frame.StatusText.Text = "Услуга оказана";
                        break;
                }


                Frame.MedType.Value = medService.Type;

                // Null-conditional calls leave the text null when the doctor, patient or clinic is
                // missing.
                Frame.DoctorName.Text = medService.Doctor?.BuildName(true);
                Frame.PatientName.Text = medService.Patient?.BuildName();
                Frame.Specialization.Text = medService.Type.BuildName();

                Frame.DataLabel.Text = "Дата: ";
                // Rendered by MedServiceItemVM in local time as hours:minutes then the date.
                Frame.Date.Value = medService.ScheduleDate;

                Frame.ClinicName.Text = medService.Clinic?.Name;
                Frame.Adress.Text = medService.Clinic?.Address;

                Frame.Status.Value = medService.Status;
            });
        }
    }
}
