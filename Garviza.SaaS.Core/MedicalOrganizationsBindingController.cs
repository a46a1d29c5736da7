/*
 * Shows clinics both as a list and as a map, switched by a segment control. A text search filters
 * both views, and SearchParams published by the filter page reload the data. LoadData keeps the
 * clinics in _clinics for later lookup and gives the list and the map separate collections of the
 * same items. A map search geocodes the typed text, centers the map there and, on non-phone
 * devices, places one reused pin. Clicking a clinic opens the info page with its details.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public partial class MedicalOrganizationsBindingController : FrameController<MedicalOrganizationsPageVM>
	{
		/// <summary>
		/// Last filter received from the filter page; it is handed back to that page when it opens,
		/// so the page can show the current choices.
		/// </summary>
		SearchParams _selectedCitiesAndTypes = new SearchParams();
		ClinicDTO[] _clinics;
		/// <summary>
		/// One pin is reused for every map search, so at most one search result is on the map at a
		/// time.
		/// </summary>
		readonly MapPinItemVM _searchedPinPoint = new MapPinItemVM();
		ILocationService _locationService => Service<ILocationService>.GetInstance();

		protected override void Bind()
		{
			Frame.Items.ItemClick = OnItemClick;
			Frame.Map.ItemClick = OnItemClick;
			Frame.Map.MapClick = OnMapClicked;
			Frame.Map.MapPinClick = OnMapPinClicked;
			SubscribeOnPropertyChanged(Frame.SearchField, nameof(Frame.SearchField.Text), OnSearch);

			Frame.Items.AttachEmptySourceFrame(Frame.EmptyMessage, true);
			Frame.Items.Filter = ShouldShowItem;
			Frame.Map.Filter = ShouldShowItem;

			// The index is set before the subscription below, and OnSelectedSegmentChanged is
			// called explicitly later to apply it.
			Frame.Segments.SelectedItemIndex = 0;
			SubscribeOnPropertyChanged(Frame.Segments, nameof(Frame.Segments.SelectedItemIndex), OnSelectedSegmentChanged);
			Frame.OpenFilterPageButton.Execute = OpenFilterPage;

			LoadData(RecreateToken());

			SubscribeOn<SearchParams>(OnSearchParamsReceived);

			Frame.MapSearchingField.ReturnKeyType = EditorRequestType.Search;

			SubscribeOnEvent(Frame.MapSearchingField, nameof(Frame.MapSearchingField.ActionRequested), OnMapSearchRequested);
			OnSelectedSegmentChanged();
			Frame.Map.Center = CoreContext.Features.DefaultLocation;
			_locationService.StateChanged += UpdateUserLocation;
			UpdateUserLocation();
		}

		void OnMapSearchRequested(EditorRequestType requestType)
		{
			Frame.Keyboard.Editing = false;
			// The previous search pin is removed first, so an empty search just clears it.
			Frame.Map.DataSource.Remove(_searchedPinPoint);

			var city = Frame.MapSearchingField.Text;

			if(city.IsNullOrWhiteSpace())
			{
				return;
			}

			CoreContext.Api.GetGeocode(RecreateToken(), city)
				.OnCompletedOnUI(yandexData =>
				{
					// The point comes back as "longitude latitude" with dot decimals, read whatever the
					// device's culture, e.g. "60.6 56.8" gives latitude 56.8 and longitude 60.6.
					var cityPos = yandexData.response?.GeoObjectCollection?.featureMember?.FirstOrDefault()?.GeoObject?.Point?.pos?.Split(' ');
					// The null-conditional chain yields null when any level of the response is
					// missing, and a notice is shown instead of moving the map.
					if (cityPos == null)
					{
						Frame.SimpleInteractions.ShowFastNotification("По данному адресу ничего не найдено");
						return;
					}
					var location = new Location(Convert.ToDouble(cityPos[1], CultureInfo.InvariantCulture), Convert.ToDouble(cityPos[0], CultureInfo.InvariantCulture));
					Frame.Map.Center = location;
					_searchedPinPoint.Location = location;
					// The pin is added only on non-phone devices, and only if it is absent, so
					// overlapping searches cannot add it twice.
					if (CoreContext.DeviceService.DeviceType != SolmeTix.Device.Core.DeviceType.Phone && !Frame.Map.DataSource.Contains(_searchedPinPoint))
					{
						Frame.Map.DataSource.Add(_searchedPinPoint);
					}
				})
				.OnFaultOnUI(Frame.HandleException);
		}

		void OnSearchParamsReceived(SearchParams param)
		{
			_selectedCitiesAndTypes = param;
			LoadData(RecreateToken(), param.Cities, param.MOType);
			Frame.OpenFilterPageButton.Selected = !param.Cities.IsNullOrEmpty() || !param.MOType.IsNull();
		}

		void OpenFilterPage()
		{
			Frame.GetDefaultNavigationManager().ShowView<MedicalOrganizationsFilterPageVM>(bundle =>
			{
				bundle.SetString("Cities", _selectedCitiesAndTypes.Cities ?? "");
				// ToString gives the enum member's name, the form Enum.TryParse accepts; the value
				// is an empty string when no type is set.
				bundle.SetString("MedOrganisationType", _selectedCitiesAndTypes.MOType.HasValue ? _selectedCitiesAndTypes.MOType.Value.ToString() : "");
			});
		}

		void OnMapPinClicked(IGarvizaPinItemVM item)
		{
			Frame.Keyboard.Editing = false;
		}

		void OnMapClicked(SolmeTix.Location location)
		{
			Frame.Keyboard.Editing = false;
		}

		void OnSelectedSegmentChanged()
		{
			RunOnUIThread(() =>
			{
				if (Frame.Segments.SelectedItemIndex == 1)
				{
					Frame.Map.ShowAndEnable();
					Frame.Items.Hide();
					Frame.MapSearchingField.ShowAndEnable();
				}
				else
				{
					Frame.Map.Hide();
					Frame.Items.ShowAndEnable();
					Frame.MapSearchingField.Hide();
				}
			});
		}

		void OnItemClick(MapPinItemVM item)
		{
			// Only clinic items open details; other pins, such as the search pin, are ignored.
			if(!(item is TitleWithLabelItemVM))
			{
				return;
			}
			Frame.Keyboard.Editing = false;
			// Matches the clinic by its exact name and address, which the item was built from.
			ClinicDTO selectedClinic = _clinics.FirstOrDefault(x => x.Name == item.Title.Text && x.Address == item.Label.Text);
			Frame.GetDefaultNavigationManager().ShowView<MedicalOrganizationsInfoPageVM>(bundle =>
			{
				bundle.SetString(nameof(ClinicDTO.Name), selectedClinic.Name);
				bundle.SetString(nameof(ClinicDTO.Phone), selectedClinic.Phone);
				bundle.SetString(nameof(ClinicDTO.Address), selectedClinic.Address);
				bundle.SetString(nameof(ClinicDTO.Mcod), selectedClinic.Mcod);				
				bundle.SetAsJson("Location", new Location(selectedClinic.Coordinates.Latitude, selectedClinic.Coordinates.Longitude));
			});
		}

		public void LoadData(CancellationToken cancelationToken, string city = null, MedOrganisationType? type = null)
		{
			CoreContext.Api.GetClinics(cancelationToken, city, type)
				.AttachIndicator(Frame.LoadingIndicator)
				.OnFaultOnUI(Frame.HandleException)
				.OnCompletedOnUI(clinics =>
				{
					_clinics = clinics;
					var source = clinics.Select(x => new TitleWithLabelItemVM(x.Name, x.Address) { Location = new Location(x.Coordinates.Latitude, x.Coordinates.Longitude) }).ToObservableCollection<MapPinItemVM>();
					Frame.Items.DataSource = source;
					// The map gets its own copy of the collection, so the search pin added to the
					// map does not appear in the list.
					Frame.Map.DataSource = source.ToObservableCollection();
					Frame.Map.ZoomLevel = 11; //здесь так же задается изначальный зум
				});
		}

		SolmeTix.Location CenterOf(IEnumerable<IMapPinFrame> source)
		{
			// With no pins this returns a fixed location. Otherwise it returns the mean
			// coordinates, e.g. pins at (50, 30) and (52, 34) give (51, 32).
			return source.Count() == 0 ? new Location(56, 60) : new Location(source.Average(x => x.Location.Latitude), source.Average(x => x.Location.Longitude));
		}

		void OnSearch()
		{
			Frame.Items.Refilter();
			Frame.Map.Refilter();
			// The center is taken over every pin in the map's data source, including the search
			// pin if it is present.
			Frame.Map.Center = CenterOf(Frame.Map.DataSource);
		}

		public bool ShouldShowItem(MapPinItemVM itemVM)
		{
			// Non-clinic pins, such as the search pin, always stay visible.
			if (!(itemVM is TitleWithLabelItemVM))
			{
				return true;
			}
			var filterString = Frame.SearchField.Text;
			if (filterString.IsNullOrWhiteSpace())
			{
				return true;
			}
			// The trimmed filter is looked up case-insensitively in the title and label joined by
			// a space, so a query can span both. For example, title "City Clinic" with label "Main
			// St 5" matches " clinic main ".
			filterString = filterString.Trim();
			return (string.Format("{0} {1}", itemVM.Title.Text, itemVM.Label.Text).IndexOf(filterString, StringComparison.InvariantCultureIgnoreCase) != -1);
		}

		protected override void Unbind()
		{
			// Detaches the handler attached in Bind, so location changes stop reaching this
			// controller after unbind.
			_locationService.StateChanged -= UpdateUserLocation;
			base.Unbind();
		}

		void OnUserLocationReceived(SolmeTix.Location location)
		{
			Frame.Map.Center = location;
			Frame.Map.UserTrackingMode = UserTrackingMode.Follow;
		}
	}
}
