/*
 * Runs the trip-planner screen: start and destination fields, date and time buttons, a swap
 * button, a Go button and three tables, all bound to a PlannerViewModel. ViewDidLoad sets captions
 * and styles, gives each table its source, binds everything and applies the binding set last. Each
 * suggestion table shows itself when its list fills and hides again when the user picks a row,
 * which runs the view model's select command for that row. The itinerary table shows when results
 * arrive, and a tap explores that itinerary. Caption colours follow the light or dark style and
 * are set again whenever the style changes.
 */
using System;
using Renbevio.Presentation.ViewModels;

using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.IOS.Resources;
using UIKit;
using System.Windows.Input;
using CoreGraphics;
using MvvmCross.Presenters;
using System.Resources;
using MvvmCross.Commands;

namespace Renbevio.IOS.Views
{
    public partial class HomePlannerViewController : MvvmCross.Platforms.Ios.Views.MvxViewController<PlannerViewModel>
    {
        /// <summary>
        /// Moves the layout with the keyboard by wrapping the change in an animation that uses the
        /// keyboard's own duration and curve. On show it measures the keyboard's end frame and on
        /// hide its start frame, so the full keyboard size is passed on in both cases. In landscape
        /// the width is used instead of the height.
        /// </summary>
        private void OnKeyboardNotification(NSNotification notification)
        {
            // Skips notifications that arrive before the view exists, since touching View below
            // would load it.
            if (!IsViewLoaded) return;

            //Check if the keyboard is becoming visible
            bool visible = notification.Name == UIKeyboard.WillShowNotification;

            //Start an animation, using values from the keyboard
            UIView.BeginAnimations("AnimateForKeyboard");
            UIView.SetAnimationBeginsFromCurrentState(true);
            UIView.SetAnimationDuration(UIKeyboard.AnimationDurationFromNotification(notification));
            UIView.SetAnimationCurve((UIViewAnimationCurve)UIKeyboard.AnimationCurveFromNotification(notification));

            //Pass the notification, calculating keyboard height, etc.
            bool landscape = InterfaceOrientation == UIInterfaceOrientation.LandscapeLeft || InterfaceOrientation == UIInterfaceOrientation.LandscapeRight;
            if (visible)
            {
                var keyboardFrame = UIKeyboard.FrameEndFromNotification(notification);

                OnKeyboardChanged(visible, landscape ? keyboardFrame.Width : keyboardFrame.Height);
            }
            else
            {
                var keyboardFrame = UIKeyboard.FrameBeginFromNotification(notification);

                OnKeyboardChanged(visible, landscape ? keyboardFrame.Width : keyboardFrame.Height);
            }

            base.View.SetNeedsLayout();

            //Commit the animation
            UIView.CommitAnimations();
        }

        /// <summary>
        /// Empty hook for subclasses. It runs inside the keyboard animation block, so frame changes
        /// made here animate with the keyboard.
        /// </summary>
        protected virtual void OnKeyboardChanged(bool visible, nfloat height)
        {
        }

        public override void ViewDidAppear(bool animated)
        {
            // The action is set again on every appearance, so it replaces any earlier one rather
            // than adding to it.
            base.ViewDidAppear(animated);

            // When the first tab is an EvaluatedViewController, its evaluate action finds the
            // itineraries here; without a tab bar the Go button does it alone.
            if (TabBarController?.ViewControllers[0] is EvaluatedViewController viewController)
            viewController.EvaluatedAction = () => ViewModel.EvaluateCommand.Execute();  
        }

        /// <summary>
        /// Copied into each table source when ViewDidLoad builds them, so setting it later does not
        /// reach them. The bindings and the itinerary command below then replace those copies.
        /// </summary>
        public ICommand SelectItem { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();                     

            SetupLableLanguage(); 

            SetupButtonStyle();

            // Redrawn as a template image so the white tint colours it, and the title is cleared
            // so only the icon shows. This is skipped if the nib gives the button no image.
            if(btnRevert.CurrentImage != null)
            {
                var revertImage = btnRevert.CurrentImage.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
                btnRevert.SetTitle("", UIControlState.Normal);
                btnRevert.SetImage(revertImage, UIControlState.Normal);
                btnRevert.TintColor = UIColor.White;
            }

            var itinerarySource = new ItineraryTableSource(tabelViewItinerary)
            {
                SelectItem = SelectItem
            };

            tabelViewItinerary.Source = itinerarySource;
            tabelViewItinerary.ReloadData();
            // Each table starts hidden; its source's ItemsSource setter shows it once a non-empty
            // list is bound.
            tabelViewItinerary.Hidden = true;

            var startSource = new PlannerPlaceTableSource(tableViewStartPlaces)
            {
                SelectItem = SelectItem
            };

            tableViewStartPlaces.Source = startSource;
            tableViewStartPlaces.ReloadData();
            tableViewStartPlaces.Hidden = true;

            var endSource = new PlannerPlaceTableSource(tableViewEndPlaces)
            {
                SelectItem = SelectItem
            };

            tableViewEndPlaces.Source = endSource;
            tableViewEndPlaces.ReloadData();
            tableViewEndPlaces.Hidden = true;

            var set = this.CreateBindingSet<HomePlannerViewController, PlannerViewModel>();

            set.Bind(txtStart).To(vm => vm.QueryStart);

            // Both buttons show the same TripDate, this one as 24-hour hours and minutes, the
            // other as day/month/year.
            set.Bind(btnHour.TitleLabel).For(v => v.Text).To(vm => vm.TripDate).WithConversion<DateFormatConverter>("HH:mm");

            set.Bind(txtEnd).To(vm => vm.QueryDest);

            set.Bind(btnDate.TitleLabel).For(v => v.Text).To(vm => vm.TripDate).WithConversion<DateFormatConverter>("dd/MM/yyyy");

            // One-way, so the sources only read the view model's lists and never write back.
            set.Bind(itinerarySource).For(v => v.ItemsSource).To(vm => vm.Items).OneWay();

            set.Bind(startSource).For(v => v.ItemsSource).To(vm => vm.PlacesStart).OneWay();

            set.Bind(endSource).For(v => v.ItemsSource).To(vm => vm.PlacesDest).OneWay();

            set.Bind(btnRevert).To(vm => vm.RevertCommand);

            set.Bind(btnGo).To(vm => vm.EvaluateCommand);

            // A suggestion row chooses that place; an itinerary row opens its details.
            set.Bind(startSource).For(v => v.SelectItem).To(vm => vm.SelectStartCommand);

            set.Bind(endSource).For(v => v.SelectItem).To(vm => vm.SelectDestCommand);

            // Not bound: the tapped row index picks the entry in Items, and the indexes match
            // because this source is bound to that same list.
            itinerarySource.SelectItem = new MvxCommand<int>(row => ViewModel.Items[row].ExploreItinerary());

            SetupDateControls();

            SetControlFontColor();

            set.Apply();


        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        public override void TraitCollectionDidChange(UITraitCollection previousTraitCollection)
        {
            base.TraitCollectionDidChange(previousTraitCollection);
            // Colours the captions again when the user switches between light and dark style.
            this.SetControlFontColor();
        }

        /// <summary>
        /// Dark style uses the OffFont entry for all six captions; light and any other style use
        /// OnFont.
        /// </summary>
        public void SetControlFontColor()
        {
            var fontColor = FontColor.Default;

            if (TraitCollection.UserInterfaceStyle == UIUserInterfaceStyle.Dark)
            {
                this.lblArrival.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);

                this.lblCost.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);

                this.lblDura.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);

                this.lblTrans.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);

                this.lblWait.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);

                this.lblWalk.TextColor = new UIColor(fontColor.FontColorList["OffFont"], 1.0f);
            }
            else
            {
                this.lblArrival.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);

                this.lblCost.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);

                this.lblDura.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);

                this.lblTrans.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);

                this.lblWait.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);

                this.lblWalk.TextColor = new UIColor(fontColor.FontColorList["OnFont"], 1.0f);
            }
        }

        /// <summary>
        /// Captions come from the Message resources, so they follow the resource set chosen for the
        /// current culture.
        /// </summary>
        private void SetupLableLanguage()
        {
            this.lblWalk.Text = Message.WalkingDistanceCaption;

            this.lblCost.Text = Message.FareCaption;

            this.lblTrans.Text = Message.TransferNumberCaption;

            this.lblWait.Text = Message.WaitCaption;            

            this.lblDura.Text = Message.DurationCaption;

            this.lblArrival.Text = Message.ArrivalCaption;
        }

        private void SetupButtonStyle()
        {
            btnGo.SetTitle(Message.NaviButtonCaption, UIControlState.Normal);
            btnGo.TintColor = UIColor.White;
            btnGo.Layer.CornerRadius = 5;
            btnGo.Layer.BorderWidth = 1;
            // The border colour is RGB 50, 80, 20, scaled into the 0–1 range UIColor expects,
            // fully opaque.
            btnGo.Layer.BorderColor = new UIColor(50.0f / 255.0f, 80.0f / 255.0f, 20.0f / 255.0f, 1.0f).CGColor;
            btnGo.Hidden = false;
        }
       
    }

    /// <summary>
    /// Feeds one place-suggestion table; its SelectItem is bound to the view model's start or
    /// destination select command.
    /// </summary>
    public class PlannerPlaceTableSource : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewSource
    {
        public PlannerPlaceTableSource(UITableView tableView) : base(tableView)
        {
        }

        public ICommand SelectItem { get; set; }

        /// <summary>
        /// The table shows while it has rows and hides when there is nothing to list.
        /// </summary>
        public override System.Collections.IEnumerable ItemsSource
        {
            get => base.ItemsSource;
            set
            {
                base.ItemsSource = value;
                // One MoveNext on a fresh enumerator tells empty from non-empty without counting:
                // null or an empty list hides the table, and one entry or more shows it.
                TableView.Hidden = value == null || !value.GetEnumerator().MoveNext();
            }
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Hiding first closes the list even when no command is set; the command gets the row
            // index, not the Prediction.
            tableView.Hidden = true;
            SelectItem?.Execute(indexPath.Row);
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // The table needs a prototype cell whose reuse identifier is PlannerPlaceCell; the
            // base source then sets the row's item as that cell's data context.
            return tableView.DequeueReusableCell(nameof(PlannerPlaceCell), indexPath);
        }
    }
}
