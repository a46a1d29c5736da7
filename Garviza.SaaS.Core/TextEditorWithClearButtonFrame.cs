/*
 * Adds a clear command to a text editor; GetSubFrameByName exposes it under the exact name "Clear"
 * and returns null for any other name.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
	public class TextEditorWithClearButtonFrame : TextEditorFrame, IBindingContext
	{
        public object GetSubFrameByName(string name)
        {
            switch (name)
            {
                case "Clear": return Clear;
            }

            return null;
        }

		public CommandFrame Clear { get; } = new CommandFrame();
	}
}
