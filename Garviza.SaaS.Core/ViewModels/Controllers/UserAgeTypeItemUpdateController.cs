/*
 * Sets the item title from the part's age type on the UI thread. Adult and OtherAdult each get
 * their own title; every other value gets the child title.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class UserAgeTypeItemUpdateController : PartController<SingleTitleWithImageItemVM, UserTypeItemPart>
    {
        protected override void Bind()
        {
            Update(Part.UserAgeType);
        }

        private void Update(UserAgeType type)
        {
            RunOnUIThread(() =>
            {
                if (type == UserAgeType.Adult)
                {
                    Frame.Title.Text = "Записать себя";
                    return;
                }

                if (type == UserAgeType.OtherAdult)
                {
                    Frame.Title.Text = "Записать другого взрослого";
                    return;
                }

                // Reached for Child, and also for None or any combined flags such as Adult |
                // Child, because the checks above test exact equality.
                Frame.Title.Text = "Записать ребенка";

            });
        }
    }
}
