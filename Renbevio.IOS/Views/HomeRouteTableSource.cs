/*
 * Table source for the home route list: rows for RouteItemViewModel items use the route cell, all
 * other items use the HomeRouteCellGCell cell, and a tapped row passes its item to SelectItem.
 */
using System;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Commands;
using Foundation;
using UIKit;
using CoreGraphics;
using MvvmCross.Platforms.Ios.Binding.Views;
using Renbevio.Presentation.Services;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    public class HomeRouteTableSource : MvxTableViewSource
    {
        #region " Properties "

        /// <summary>
        /// Set by the owning controller; while it is null, a tapped row does nothing.
        /// </summary>
        public ICommand SelectItem { get; set; }
        #endregion

        public HomeRouteTableSource(UITableView tableView) : base(tableView)
        {
        }

        #region " Overrides "

        /// <summary>
        /// Rows the selected.
        /// </summary>
        /// <returns>The selected.</returns>
        /// <param name="tableView">Table view.</param>
        /// <param name="indexPath">Index path.</param>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            this.DefaultRowSelectedStyle = UITableViewCellSelectionStyle.None;

            // Items are found by position, so tapping row 2 passes the third item of ItemsSource
            // to the command.
            this.SelectItem?.Execute(this.ItemsSource.Cast<object>().ElementAt(indexPath.Row));
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // A route row and any other row each have their cell.
            return tableView.DequeueReusableCell(item is RouteItemViewModel ? HomeRouteCellRController.Key : HomeRouteCellGCell.Key, indexPath);
        }

        #endregion
    }
}
