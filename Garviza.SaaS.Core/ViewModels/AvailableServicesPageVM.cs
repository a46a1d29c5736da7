/*
 * Page model for choosing a service. It holds a fixed title, a list of title-with-image rows and a
 * message for an empty list.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using SolmeTix.LazyProvider;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AvailableServicesPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame() { Text = "Выберите услугу" };

        public ListFrame<SingleTitleWithImageItemVM> MedServices { get; } = new ListFrame<SingleTitleWithImageItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame() { Text = "Нет доступных услуг" };
    }
}
