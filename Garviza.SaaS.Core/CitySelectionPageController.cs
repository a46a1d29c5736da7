/*
 * Drives the city picker. Bind wires selection, search and the choose button, then LoadData fills
 * the list from the current region's cities and preselects one. SelectItem keeps the chosen item
 * in _selected. The choose button writes that item's city name to AppSettings.CurrentCity before
 * completing the scenario.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class CitySelectionPageController : FrameController<CitySelectionPageVM>
	{
		private bool FilterItem(RegionTitleItemVM item, string searchText)
		{
			string itemName = item.Title.Text;
			// A null title yields null, which is not equal to true, so that item is filtered out.
			return itemName?.FastIgnoreCaseContains(searchText) == true;
		}

		private void OnChooseButtonClicked()
		{
			if (_selected != null)
			{
				AppSettings.CurrentCity = _selected.As<CityNameItemPart>().CityName;
			}

			Frame.Scenario.Complete(Frame);
		}

	    public void LoadData(CancellationToken cancelationToken)
		{
			var cities = AppSettings.CurrentRegion?.Cities;

			// With no region or no cities, the list is left as it was.
			if (cities.IsNullOrEmpty())
			{
				return;
			}

			Frame.Cities.DataSource = cities.Select((x) => Create(x)).ToObservableCollection();

			if (Frame.Cities.DataSource.Count > 0)
			{
				if (AppSettings.CurrentRegion != null)
				{
					RegionTitleItemVM city = null;

					// The item whose title equals the region's name is preferred; when none does,
					// the first city is selected.
					if ((city = Frame.Cities.DataSource.FirstOrDefault((x) => x.Title.Text == AppSettings.CurrentRegion?.Name)) != null)
					{
						SelectItem(city);
					}
					else
					{
						SelectItem(Frame.Cities.DataSource.First());
					}
				}
				else
				{
					SelectItem(Frame.Cities.DataSource.First());
				}
			}
		}

		private void SelectItem(RegionTitleItemVM item)
		{
			// The change runs on the UI thread. The old item's marks are cleared before the new
			// one is set, so only one item carries them at a time.
			RunOnUIThread(() =>
			{
				if (_selected != null)
				{
					_selected.Selection.Exists = false;
					_selected.Selected = false;
				}

				_selected = item;
				item.Selected = true;

				_selected.Selection.Exists = true;
				Frame.Cities.SelectedItem = item;
			});
		}

        private RegionTitleItemVM _selected;

        private RegionTitleItemVM Create(string name)
        {
            var item = new RegionTitleItemVM { Title = { Text = name } };
            item.WithPart(new CityNameItemPart(name));

            return item;
        }

        protected override void Bind()
        {
            Frame.ChooseButton.Execute = OnChooseButtonClicked;
            Frame.Cities.ItemClick = SelectItem;
            Frame.Cities.Filter = MatchesSearch;
            Frame.Cities.AttachEmptySourceFrame(Frame.EmptyMessage);
            Frame.SearchField.KeyUp = () =>
            {
                Frame.Cities.Refilter();
                return Task.CompletedTask;
            };

            LoadData(RecreateToken());
        }

        private bool MatchesSearch(RegionTitleItemVM item)
        {
            var searchText = Frame.SearchField.Text;
            // An empty or whitespace-only search shows every city.
            if (searchText.IsNullOrWhiteSpace())
            {
                return true;
            }

            return FilterItem(item, searchText);
        }
	}
}
