/*
 * Sets the changeable title only for the pharmacy consultation service type and leaves it
 * unchanged for any other type.
 */
using System;
using SolmeTix.Extended.Core;
using WeakReference = System.WeakReference;
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    [UseBaseTypeForName]
    public class AddressSelectionPageVM : SelectionPageVM
    {
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            if (this.Scenario.GetMedServiceType() == MedServiceType.PharmacyConsult)
                this.ChangeableTitle.Text = "Укажите ваш адрес";
        }
    }
}
