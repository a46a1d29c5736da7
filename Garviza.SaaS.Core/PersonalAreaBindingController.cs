/*
 * Connects the personal area page's two buttons to navigation. Personal data always opens its
 * page.
 */
using SolmeTix;
using SolmeTix.Maps.Core;
using SolmeTix.WebSocket;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class PersonalAreaBindingController : FrameController<PersonalAreaPageVM>
    {
        protected override void Bind()
        {
            this.Frame.PersonalDataCommand.Execute = OpenPersonalData;
            this.Frame.MedCardCommand.Execute = OpenMedicalCard;
        }

        private void OpenMedicalCard()
        {
            // The medical card page opens only if the feature URL is set; otherwise an error is
            // shown and no navigation happens.
            if (CoreContext.Features.IemkURL != null)
            {
                this.Frame.GetDefaultNavigationManager().ShowView<MedECardPageVM>();
            }
            else
            {
                this.Frame.SimpleInteractions.ShowError("Электронная медицинская карта недоступна.");
            }
        }

        private void OpenPersonalData()
        {
            this.Frame.GetDefaultNavigationManager().ShowView<PersonalDataPageVM>();
        }
    }
}
