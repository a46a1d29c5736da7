/*
 * Update prompt page with a title, a message and update and skip buttons. IsMandatoryUpdate is
 * read from the bundle and is false when the key is missing.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class UpdateApplicationPageVM : ExtendedPageVM
    {
        public bool IsMandatoryUpdate { get; private set; }
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            IsMandatoryUpdate = bundle.GetBool("IsMandatoryUpdate", false);
        }
        public TextFrame Title { get; } = new TextFrame { Text = "Доступна новая версия" };
        public TextFrame Message { get; } = new TextFrame();
        public ButtonFrame UpdateApp { get; } = new ButtonFrame { Text = "Обновить" };
        public ButtonFrame SkipUpdate { get; } = new ButtonFrame { Text = "Пропустить" };
    }
}
