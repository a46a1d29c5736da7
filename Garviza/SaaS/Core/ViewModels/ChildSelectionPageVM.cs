/*
 * Page model for choosing a child: a fixed title, a list of child items that starts empty, an
 * empty-state message and a refreshable frame.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChildSelectionPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; }
        public RefreshableFrame Refreshable { get; }
        public ListFrame<TitleWithLabelItemVM> Items { get; }
        public TextFrame EmptyMessage { get; }

        public ChildSelectionPageVM()
        {
            Title = new TextFrame { Text = "Выберите ребенка" };
            Items = new ListFrame<TitleWithLabelItemVM>();

            EmptyMessage = new TextFrame
            {
                Text = "Добавьте ребенка в свой профиль на Госуслугах, чтобы получить " +
                "возможность записать его на прием через приложение"
            };

            // Assigning inside the ExtendBy call makes the Refreshable property and the attached
            // extension the same instance.
            ExtendBy(Refreshable = new RefreshableFrame());
        }
    }
}
