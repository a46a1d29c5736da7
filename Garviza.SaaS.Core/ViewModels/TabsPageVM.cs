/*
 * Tab host holding three pages in this order: ConsultationsPageVM (index 0), MedServicesPageVM
 * (index 1) and ProfilePageVM (index 2). It opens on index 1. A back press closes the navigation
 * manager rather than moving between tabs.
 */
using System.Collections.ObjectModel;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TabsPageVM : DefaultPageVM
    {
        public ListFrame<ExtendedPageVM> Pages { get; } = new ListFrame<ExtendedPageVM>();

        public TabsPageVM()
        {
            this.Pages.DataSource = new ObservableCollection<ExtendedPageVM>
            {
                new ConsultationsPageVM(),
                new MedServicesPageVM(),
                new ProfilePageVM(),
            };

            this.Pages.SelectedItemsIndexes = new[]
            {
                1,
            };
        }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            // An absent key defaults to 1, so only an explicit 0 shows the closed-chat warning and
            // switches to the consultations tab.
            if (bundle.GetInt32("SelectedItemsIndexes", 1) == 0)
            {
                SimpleInteractions.ShowWarning("Врач завершил консультацию. Вы можете найти ее в разделе \"Архив услуг\".", "Чат закрыт", "Ок");
                Pages.SelectedItemsIndexes = new int[]
                {
                    0,
                };
            }
        }

        public override bool HandleBackPressed()
        {
            NavigationManager.Close();
            return true;
        }
    }
}
