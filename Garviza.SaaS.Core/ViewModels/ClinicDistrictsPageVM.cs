/*
 * View model for a clinic district search results page: a list of ClinicDistrictItemVM items, a
 * message for when no districts are available, and a RefreshableFrame attached to the page through
 * ExtendBy.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ClinicDistrictsPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; }
        public RefreshableFrame Refreshable { get; }
        public ListFrame<ClinicDistrictItemVM> Districts { get; }
        public TextFrame EmptyMessage { get; }

        public ClinicDistrictsPageVM()
        {
            Title = new TextFrame { Text = "Результаты поиска" };
            Districts = new ListFrame<ClinicDistrictItemVM>();
            EmptyMessage = new TextFrame
            {
                Text = "Нет доступных участков",
            };

            ExtendBy(Refreshable = new RefreshableFrame { });
        }
    }
}
