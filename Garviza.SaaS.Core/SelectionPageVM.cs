/*
 * Page model behind selection lists. It exposes the frames that BaseSelectionController binds, and
 * it routes Title to an editable text frame so each controller can set its own heading.
 */
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;
using SolmeTix.Device;

using Garviza.SaaS.Core;
using Garviza.Api;
using SolmeTix.Maps;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core
{
    public abstract class SelectionPageVM: DefaultPageVM
    {
        public TextFrame ChangeableTitle { get; } = new TextFrame();

        public override ITextFrame Title => ChangeableTitle;

        public RefreshableFrame Refreshable { get; }

        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame();

        public ITextEditorFrame SearchField { get; } = new TextEditorFrame() { Hint = "Поиск" };

        protected SelectionPageVM() : base()
        {
            // Refreshable is assigned and registered through ExtendBy in one step, so it is set
            // before any controller binds it.
            ExtendBy(Refreshable = new RefreshableFrame());
        }
    }
}
