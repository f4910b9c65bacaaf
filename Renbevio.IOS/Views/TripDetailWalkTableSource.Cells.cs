using Foundation;
using UIKit;
using Renbevio.Common;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// The legs of a trip, one row each: a walk in a walk cell, a ride in a trip step cell, whose
    /// arrow opens or closes its steps.
    /// </summary>
    public partial class TripDetailWalkTableSource
    {
        public TripDetailWalkTableSource(UITableView tableView) : base(tableView)
        {
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            var leg = (TripDetailItemViewModel)item;
            if (leg.TransitType == TransportType.man_trip_planner)
                return tableView.DequeueReusableCell(nameof(TripDetailWalkViewCell), indexPath);

            var cell = (TripDetailItemViewCell)tableView.DequeueReusableCell(nameof(TripDetailItemViewCell), indexPath);
            cell.RowSelected = leg.ChangeDetails;
            return cell;
        }
    }
}
