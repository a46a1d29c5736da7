/*
 * Bot control that only displays text.
 */
using System;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotTextItemVM : BotControlItemVM
    {
        public TextFrame Text { get; } = new TextFrame();

        /// <summary>
        /// HasValue stays false here, so reading Value without checking it first throws.
        /// </summary>
        public override string Value { get  { throw new InvalidOperationException(); } }
    }
}
