/*
 * Holds the frames for one drug name row. The constructor sets the title and hint texts, and
 * clicking the cell runs the supplied action.
 */
using System;
using Garviza.Api.Responses;
using SolmeTix;
using SolmeTix.Extended.Core;


namespace Garviza.SaaS.Core
{
    public class DrugNameItemVM : ExtendedItemVM
    {
        public TextFrame Title { get; } = new TextFrame();
        public TextFrame Hint { get; } = new TextFrame();
        public TextFrame Text { get; } = new TextFrame();
        public CommandFrame CellClick { get; } = new CommandFrame();

        public DrugNameItemVM(string title, string hint, Action onCellClickAction)
        {
            Title.Text = title;
            Hint.Text = hint;
            CellClick.Execute = onCellClickAction;
        }
    }
}
