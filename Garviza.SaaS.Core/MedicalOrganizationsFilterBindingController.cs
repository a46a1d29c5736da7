/*
 * Builds the filter page as one list grouped into a type category and a city category: four fixed
 * organisation types first, then the cities loaded from the API. Every Checked change goes through
 * UncheckCategoryAndCheckPressedItem, which leaves only the pressed item checked in its category,
 * while _changeCkecking stops the changes it makes itself from re-entering. Earlier choices are
 * restored once the list is built. ApplyFilter gathers the checked items into SearchParams,
 * navigates back and publishes them.
 */
using SolmeTix;
using System;
using Garviza.Api;
using System.Collections.ObjectModel;
using System.Linq;
using SolmeTix.Extended.Core;


namespace Garviza.SaaS.Core
{
	public class MedicalOrganizationsFilterBindingController : FrameController<MedicalOrganizationsFilterPageVM>
	{
		readonly string _typeCategory = "Тип медицинской организации";
		readonly string _cityCategory = "Город";

		/// <summary>
		/// True while this controller changes checkboxes itself, so the property-changed handlers
		/// ignore those changes.
		/// </summary>
		bool _changeCkecking = false;

		protected override void Bind()
		{
			Frame.Items.GetItemCategory = (item => item.Category);
			Frame.Items.GetCategoryStyle = (cat => "Filter");
			Frame.Items.GetCategoryModel = (category, color) => category;
			Frame.ApplyFilter.Execute = ApplyFilter;
			Frame.ClearButton.Execute = Clear;

			CoreContext.Api.GetCities(RecreateToken())
				.OnFaultOnUI(Frame.HandleException)
				.OnCompletedOnUI(cities =>
				{
					var source = new ObservableCollection<TitleWithRadioButtonItemVM>
					{
						CreateItem(MedOrganisationType.CLINIC, _typeCategory),
						CreateItem(MedOrganisationType.HOSPITAL, _typeCategory),
						CreateItem(MedOrganisationType.DENTISTRY, _typeCategory),
						CreateItem(MedOrganisationType.AMBULANCE, _typeCategory)
					};
					cities.Foreach(x => source.Add(CreateItem(x, _cityCategory)));
					foreach (var item in source)
					{
						SubscribeOnPropertyChanged(item.CheckBox, nameof(item.CheckBox.Checked), ()
							=> UncheckCategoryAndCheckPressedItem(item, item.Category == _typeCategory ? _typeCategory  : _cityCategory));
					}
					Frame.Items.DataSource = source;
					// Runs after the data source is set and the handlers are attached, so restored
					// checks also pass through the one-per-category handler.
					RestoreSelectedData();

				})
				.AttachIndicator(Frame.LoadingIndicator);
		}

		void RestoreSelectedData()
		{
			if(!Frame.SelectedCities.IsNullOrEmpty())
			{
				Frame.Items.DataSource.Foreach(x =>
				{
					if(string.CompareOrdinal(x.Title.Text, Frame.SelectedCities) == 0)
					{
						x.CheckBox.Checked = true;
					}
				});
			}
			if(!Frame.SelectedType.IsNullOrEmpty())
			{
				// A value that Enum.TryParse cannot read becomes the enum's default value.
				var selectedTypes = Frame.SelectedType.Split(',').Select(t => {Enum.TryParse(t, out MedOrganisationType mot); return mot;}).ToArray();
				Frame.Items.DataSource.Foreach(x =>
				{
					foreach (var t in selectedTypes)
					{
						if (string.CompareOrdinal(x.Title.Text, GetTypeTitle(t)) == 0)
						{
							x.CheckBox.Checked = true;
						}
					}
				});
			}
		}

		void Clear()
		{
			// Without the flag, each unchecking would call the handler, which would check that
			// item again.
			_changeCkecking = true;
			foreach (var item in Frame.Items.DataSource)
			{
				item.CheckBox.Checked = false;
			}
			_changeCkecking = false;
		}

		void ApplyFilter()
		{
			var searchParams = new SearchParams();
			// Later checked items would overwrite earlier ones of the same category, but the
			// one-per-category handler leaves only one checked.
			Frame.Items.DataSource.Where(item => item.CheckBox.Checked.HasValue && item.CheckBox.Checked.Value).Foreach(item =>
			{
				if(item.Category == _typeCategory)
				{
					searchParams.MOType = item.As<MedOrganisationType>();
				}
				else
				{
					searchParams.Cities = item.As<string>();
				}
			});
			// Navigates back first, then publishes the parameters to SearchParams subscribers such
			// as the organisations list.
			CoreContext.GlobalNavigationManager.CurrentManager.GoBack();
			Publish(searchParams);
		}

		void UncheckCategoryAndCheckPressedItem(TitleWithRadioButtonItemVM itemVM, string category)
		{
			if(_changeCkecking)
			{
				return;
			}
			_changeCkecking = true;
			Frame.Items.DataSource.Where(item => item.Category == category).Foreach(item =>
			{
				item.CheckBox.Checked = false;
			});
			// The pressed item is set checked even when the change was an uncheck, so a single
			// item can be cleared only through Clear.
			itemVM.CheckBox.Checked = true;
			_changeCkecking = false;
		}

		TitleWithRadioButtonItemVM CreateItem(string title, string category)
		{
			// Each item carries its value as a part, either the city name or the enum value below,
			// and ApplyFilter reads it back with As.
			return new TitleWithRadioButtonItemVM(title, category, true).WithPart(title);
		}

		TitleWithRadioButtonItemVM CreateItem(MedOrganisationType type, string category)
		{
			return new TitleWithRadioButtonItemVM(GetTypeTitle(type), category, true).WithPart(type);
		}

		string GetTypeTitle(MedOrganisationType type)
		{
			switch (type)
			{
				case MedOrganisationType.CLINIC:
					return "Поликлиника";
				case MedOrganisationType.HOSPITAL:
					return "Стационар";
				case MedOrganisationType.DENTISTRY:
					return "Стоматология";
				case MedOrganisationType.AMBULANCE:
					return "Скорая помощь";
				default:
					return "";
			}
		}
	}
}
