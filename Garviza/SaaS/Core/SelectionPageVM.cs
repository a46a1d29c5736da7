using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Страница выбора значения из списка вариантов
    /// </summary>
    public abstract class SelectionPageVM : DefaultPageVM
    {
        /// <summary>
        /// Заголовок страницы
        /// </summary>
        public TextFrame ChangeableTitle { get; }
        /// <summary>
        /// Exposes the same TextFrame as ChangeableTitle, so text set there is what the page shows
        /// as its title.
        /// </summary>
        public override ITextFrame Title => ChangeableTitle;

        /// <summary>
        /// (см также <see cref="RefreshableFrame"/> и <see cref="DefaultPageVM"/>)
        /// </summary>
        public RefreshableFrame Refreshable { get; }

        /// <summary>
        /// Список для выбора
        /// (см также <see cref="DefaultPageVM"/>)
        /// </summary>
        public ListFrame<ExtendedItemVM> Items { get; }

        public TextFrame EmptyMessage { get; }

        public ITextEditorFrame SearchField { get; }

        /// <summary>
        /// Every frame is created once here and exposed through get-only properties, so the
        /// references never change afterwards.
        /// </summary>
        protected SelectionPageVM() : base()
        {
            ChangeableTitle = new TextFrame();
            Items = new ListFrame<ExtendedItemVM>();
            EmptyMessage = new TextFrame();
            SearchField = new TextEditorFrame()
            {
                Hint = "Поиск",
            };

            // The refresh frame is passed to ExtendBy, unlike the other frames, which are only
            // held by the properties.
            ExtendBy(Refreshable = new RefreshableFrame());
        }
    }
}
