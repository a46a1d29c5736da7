/*
 * View model for picking a child: a titled list of TitleWithLabelItemVM items, an explanatory
 * message for when there are none, and a RefreshableFrame attached to the page through ExtendBy.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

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
                Text = "Добавьте ребенка в свой профиль на Госуслугах, чтобы получить возможность записать его на прием через приложение",
            };

            ExtendBy(Refreshable = new RefreshableFrame{});
        }
    }
}
