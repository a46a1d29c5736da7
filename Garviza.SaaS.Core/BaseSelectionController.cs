/*
 * Base for list pages where the user picks one item. On Bind it wires the page's search field,
 * item clicks and pull-to-refresh, then asks the subclass to fill the list through LoadData.
 * Searching only filters the items already loaded, through FilterItem. Refreshing calls LoadData
 * again with the token from RecreateToken. Subclasses supply LoadData and OnItemClick and may
 * override FilterItem.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;

using System.Linq;
using Garviza.Api;
using System.Threading.Tasks;
using System.Threading;
using SolmeTix.LazyProvider;
using System.Collections.ObjectModel;

using SolmeTix.Device;

using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public abstract class BaseSelectionController<T>: FrameController<T> where T: SelectionPageVM
    {
        protected override void Bind()
        {
            // The filter is reapplied on every key release, not on submit. Returning a completed
            // task keeps the handler synchronous.
            Frame.SearchField.KeyUp =
                delegate
            {
                OnSearchChanged(Frame.SearchField.Text.StringNotEmptyOrDefault());
                return Task.CompletedTask;
            };

            // Submit only closes the keyboard, because KeyUp has already applied the filter.
            Frame.SearchField.Submit = () =>
            {
                Frame.Keyboard.Editing = false;

                return Task.CompletedTask;
            };
            Frame.Items.ItemClick = OnItemClick;

            Frame.Refreshable.AttachPullToRefreshBehavior(Refresh);

            LoadData(RecreateToken());
        }

        protected abstract void LoadData(System.Threading.CancellationToken cancellationToken);

        protected abstract void OnItemClick(ExtendedItemVM itemVM);

        protected void OnSearchChanged(string searchStr)
        {
            // Filters what the list shows and keeps the loaded data, so deleting characters
            // brings hidden items back.
            Frame.Items.Filter = x => searchStr == null || FilterItem(x, searchStr);
            Frame.Items.Refilter();
        }

        protected virtual void Refresh()
        {
            LoadData(RecreateToken());

            // EndRefresh runs as soon as LoadData returns, not when any work that LoadData starts
            // finishes.
            Frame.Refreshable.EndRefresh();
        }

        protected virtual bool FilterItem(ExtendedItemVM itemVM, string searchWord)
        {
            var titleWithLabelVM = itemVM as TitleWithLabelItemVM;
            // Items that are not title-with-label rows always pass. Title and label are joined
            // with no separator, so title "ab" with label "cd" matches the search "bc".
            return titleWithLabelVM != null ? (titleWithLabelVM.Title.Text + titleWithLabelVM.Label.Text).FastIgnoreCaseContains(searchWord) : true;
        }

        protected override void Unbind()
        {
            Frame.Keyboard.Editing = false;
            base.Unbind();
        }
    }
}
