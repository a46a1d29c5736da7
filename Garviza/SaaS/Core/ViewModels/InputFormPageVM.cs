/*
 * Page view model for an input form that reads its form type and two flags from a bundle, saves
 * the same three keys and rereads them on restore, so a restored page keeps the settings it opened
 * with.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class InputFormPageVM : DefaultPageVM
    {
        public TextFrame ChangeableTitle { get; } = new TextFrame();
        /// <summary>
        /// The base title resolves to the same mutable frame, so text set through ChangeableTitle
        /// is what the page shows.
        /// </summary>
        public override ITextFrame Title => ChangeableTitle;

        public ListFrame<InputFormItemVM> Items { get; } = new ListFrame<InputFormItemVM>();
        public ButtonFrame ActionButton { get; } = new ButtonFrame()
        {
            Text = "Далее",
        };

        public InputFormPageType Type { get; private set; }

        public bool PresetData { get; private set; }
        public bool SetPersonalData { get; private set; }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // Missing keys fall back to Address_District and false for both flags.
            Type = bundle.GetEnum("Type", InputFormPageType.Address_District);
            PresetData = bundle.GetBool("PresetData", false);
            SetPersonalData = bundle.GetBool("SetPersonalData", false);
        }

        protected override void OnSaveState(IPageVMBundle bundle)
        {
            bundle.Set("Type", Type);
            bundle.Set("PresetData", PresetData);
            bundle.Set("SetPersonalData", SetPersonalData);
        }

        /// <summary>
        /// Restoring reuses argument parsing, so these keys must match those written in
        /// OnSaveState.
        /// </summary>
        protected override void OnRestoreState(IPageVMBundle bundle) => OnPassArguments(bundle);
    }
}
