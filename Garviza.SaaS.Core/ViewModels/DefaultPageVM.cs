/*
 * Base page model for the pages below. Each instance keeps KeepExtentions switched on and carries
 * a loading indicator with a text message, and HandleException passes errors to the shared
 * extension handler.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public abstract class DefaultPageVM : ExtendedPageVM
    {
        public LoadingIndicatorWithTextFrame LoadingIndicator { get; } = new LoadingIndicatorWithTextFrame();

        public DefaultPageVM()
        {
            this.KeepExtentions = true;
        }

        internal void HandleException(Exception ex)
        {
            PageVMExtentionMethods.HandleException(ex, this);
        }
    }

    public class LoadingIndicatorWithTextFrame : IndicatorFrame
    {
        public TextFrame Message { get; } = new TextFrame();
    }
}
