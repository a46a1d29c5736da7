/*
 * Page model for district search results, with a fixed title, a districts list, an empty-state
 * message and a refreshable frame.
 */
using SolmeTix;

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
            EmptyMessage = new TextFrame { Text = "Нет доступных участков" };

            // One instance serves as both the Refreshable property and the page extension.
            ExtendBy(Refreshable = new RefreshableFrame());
        }
    }
}
