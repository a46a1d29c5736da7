/*
 * Text frame with an extra typed status value, such as a colour or a text style.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class StatusTextFrame<T> : TextFrame
    {
        public Property<T> Status { get; } = new Property<T>();
    }
}
