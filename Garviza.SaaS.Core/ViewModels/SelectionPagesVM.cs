/*
 * Selection pages built on the shared SelectionPageVM, each tagged UseBaseTypeForName; only the
 * date range variant adds its own behaviour.
 */
using System;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    [UseBaseTypeForName]
    public class ClinicSelectionPageVM : SelectionPageVM
    {
    }

    [UseBaseTypeForName]
    public class DateRangeTypeSelectionPageVM : SelectionPageVM
    {
        public InputFormPageType Type { get; private set; }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // A missing Type key falls back to Address_District. Only WaitList_Time changes the
            // title; every other value keeps the base title.
            Type = bundle.GetEnum("Type", InputFormPageType.Address_District);
            if (Type == InputFormPageType.WaitList_Time)
            {
                ChangeableTitle.Text = "Выберите время приема";
            }
        }
    }

    [UseBaseTypeForName]
    public class SpecializationSelectionPageVM : SelectionPageVM
    {
    }
}
