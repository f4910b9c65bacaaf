namespace Renbevio.IOS.Controls
{
    using System;
    using UIKit;

    public class CellDefinition<TCell> : CellDefinition where TCell : UITableViewCell
    {
        public CellDefinition(string cellIdentifier, Action<TCell> configureAction, int estimatedHeight = 44) : base(cellIdentifier, estimatedHeight)
        {
            // The cast throws InvalidCastException if a cell of another type is passed in.
            ConfigureAction = cell => configureAction((TCell)cell);
        }
    }
}
