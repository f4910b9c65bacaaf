using System;
using Foundation;
using UIKit;

using Renbevio.Business.Dto;

using FFImageLoading;
using FFImageLoading.Cross;
using FFImageLoading.Work;

using MvvmCross.Platforms.Ios.Presenters.Attributes;

using Renbevio.Presentation.ViewModels;
using System.Windows.Input;
using MvvmCross.Platforms.Ios.Binding.Views;

namespace Renbevio.IOS.Views
{
    public class ItineraryTableSource : MvxTableViewSource
    {
        public ItineraryTableSource(UITableView tableView) : base(tableView)
        {
        }

        public ICommand SelectItem { get; set; }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The table is reloaded before the command runs. The command receives only the row
            // index.
            tableView.ReloadData();
            SelectItem?.Execute(indexPath.Row);
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // The reuse identifier must match the ItineraryCell prototype registered on the table.
            return tableView.DequeueReusableCell(nameof(ItineraryCell), indexPath);
        }
    }

    public partial class ItineraryCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {        
        public ItineraryCell(IntPtr handle) : base(handle)
        {
        }
    }    
}
