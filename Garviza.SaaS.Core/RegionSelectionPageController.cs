/*
 * Lets the user pick a region from a searchable list loaded from the API. On load, the list
 * preselects the stored current region, matched by name, or else the first region. Choosing a
 * region reloads its data; only after that succeeds is the selection saved as the current region.
 * The flow then goes on to city selection if the region has cities, or completes the scenario
 * otherwise.
 */
using SolmeTix;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class RegionSelectionPageController : FrameController<RegionSelectionPageVM>
    {
        /// <summary>
        /// Holds the one highlighted item; SelectItem keeps it in sync with the list's selection
        /// flags.
        /// </summary>
        private RegionTitleItemVM _selected;

        protected override void Bind()
        {
            this.Frame.ChooseButton.Execute = this.OnChooseButtonClicked;
            this.Frame.Regions.ItemClick = this.SelectItem;
            this.Frame.Regions.Filter = this.IsMatchingSearch;
            this.Frame.Regions.AttachEmptySourceFrame(this.Frame.EmptyMessage);
            // The filter runs again on every key release, so the list follows the search text as
            // it is typed.
            this.Frame.SearchField.KeyUp = () =>
            {
                this.Frame.Regions.Refilter();
                return Task.CompletedTask;
            };

            this.LoadData(this.RecreateToken());
        }

        private bool FilterItem(RegionTitleItemVM item, string searchText)
        {
            // An item with a null title never matches the search.
            return (item.Title.Text?.FastIgnoreCaseContains(searchText) ?? default(bool));
        }

        private void OnChooseButtonClicked()
        {
            // The chosen region's data is reloaded before the region change completes; on failure
            // the exception is handled and the region stays unchanged.
            DataHelper.ReloadData(this.RecreateToken(), _selected?.As<RegionDTO>())
                .OnFaultOnUI(this.Frame.HandleException)
                .OnCompletedOnUI(
                      () =>
                      {
                          this.CompleteRegionChanging();
                      })
                .AttachIndicator(this.Frame.LoadingIndicator);
        }

        private void CompleteRegionChanging()
        {
            // With nothing selected, the stored current region is kept, and the checks below use
            // it.
            if (_selected != null)
                AppSettings.CurrentRegion = _selected.As<RegionDTO>();

            // A region with a missing or empty city list skips the city page and completes the
            // scenario directly.
            if (AppSettings.CurrentRegion != null && !AppSettings.CurrentRegion.Cities.IsNullOrEmpty())
            {
                this.Frame.Scenario.Show<CitySelectionPageVM>(this.Frame.GlobalNavigationManager);
                return;
            }

            this.Frame.Scenario.Complete(this.Frame);
        }

        public void LoadData(CancellationToken cancelationToken)
        {
            CoreContext
                .Api
                .GetRegion(cancelationToken)
                .OnCompletedOnUI(
                    regions =>
                    {
                        // An empty or null response leaves the previous list and selection
                        // untouched.
                        if (regions.IsNullOrEmpty())
                            return;

                        this.Frame.Regions.DataSource =
                            regions.Select(x => this.Create(x)).ToObservableCollection();

                        if (this.Frame.Regions.DataSource.Count > 0)
                        {
                            if (AppSettings.CurrentRegion != null)
                            {
                                // Matching is by display name, so two regions with the same name
                                // resolve to the first one in the list.
                                RegionTitleItemVM item =
                                    this.Frame
                                        .Regions
                                        .DataSource
                                        .FirstOrDefault(
                                            x => x.Title.Text == AppSettings.CurrentRegion?.Name);

                                if (item != null)
                                {
                                    this.SelectItem(item);
                                    return;
                                }
                            }

                            // If no current region is stored, or its name is not in the list, the
                            // first region is selected.
                            this.SelectItem(this.Frame.Regions.DataSource.First());
                        }
                    })
                .AttachIndicator(this.Frame.LoadingIndicator);
        }

        private void SelectItem(RegionTitleItemVM item)
        {
            // The previous item is cleared first, so at most one item shows as selected.
            if (_selected != null)
            {
                _selected.Selection.Exists = false;
                _selected.Selected = false;
            }

            _selected = item;

            item.Selected = true;
            _selected.Selection.Exists = true;
            this.Frame.Regions.SelectedItem = item;
        }

        /// <summary>
        /// The DTO is attached as a part so that later code can recover it with
        /// As&lt;RegionDTO&gt;().
        /// </summary>
        private RegionTitleItemVM Create(RegionDTO dto)
        {
            return new RegionTitleItemVM
                {
                    Title =
                    {
                        Text = dto.Name
                    }
                }
                .WithPart(dto);
        }

        private bool IsMatchingSearch(RegionTitleItemVM item)
        {
            string searchText = this.Frame.SearchField.Text;

            // A blank search shows every region.
            if (searchText.IsNullOrWhiteSpace())
                return true;

            return this.FilterItem(item, searchText);
        }
    }
}
