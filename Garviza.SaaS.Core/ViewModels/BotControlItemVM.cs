/*
 * Shared base for bot form controls, which default to unchecked and to having no value.
 */
using Garviza.Api;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public abstract class BotControlItemVM : ExtendedItemVM
    {
        public Element Element { get; set;  }
        public abstract string Value { get; }

        public virtual bool Checked { get  { return false; } }
        public virtual bool HasValue { get  { return false; } }
    }
}
