/*
 * Page model for a generic input form. Its title, items and Next button are filled elsewhere,
 * while the form Type and two flags arrive as navigation arguments and survive state saving.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class InputFormPageVM : DefaultPageVM
    {
        public override ITextFrame Title => ChangeableTitle;

        public TextFrame ChangeableTitle { get; } = new TextFrame();
        public ListFrame<InputFormItemVM> Items { get; } = new ListFrame<InputFormItemVM>();
        public ButtonFrame ActionButton { get; } = new ButtonFrame { Text = "Далее" };
        public InputFormPageType Type { get; private set; }
        public bool PresetData { get; private set; }
        public bool SetPersonalData { get; private set; }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // When a key is missing, Type falls back to Address_District and both flags fall back
            // to false.
            Type = bundle.GetEnum(nameof(Type), InputFormPageType.Address_District);
            PresetData = bundle.GetBool(nameof(PresetData), false);
            SetPersonalData = bundle.GetBool(nameof(SetPersonalData), false);
        }

        protected override void OnSaveState(IPageVMBundle bundle)
        {
            // Values are saved under the same keys that OnPassArguments reads, so OnRestoreState
            // can simply call OnPassArguments again.
            bundle.Set(nameof(Type), Type);
            bundle.Set(nameof(PresetData), PresetData);
            bundle.Set(nameof(SetPersonalData), SetPersonalData);
        }

        protected override void OnRestoreState(IPageVMBundle bundle)
        {
            OnPassArguments(bundle);
        }
    }
}
