/*
 * List item with a title, a message count and a last activity date.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class SingleTitleItemVM : ExtendedItemVM
    {
        public TextFrame Title { get; } = new TextFrame();
        public ValueFrame<int> MessageCount { get; } = new ValueFrame<int>();
        public ValueFrame<DateTime> LastActivityDate { get; } = new ValueFrame<DateTime>();
    }
}
