/*
 * A feedback popup that is laid over another view. It starts transparent on a dimmed black
 * background and is filled in by either ShowInView or ShowInViewForList. ShowInView sets the
 * translated texts, locks the four detail fields, wires the cancel and submit handlers, and then
 * fades the view in or shows it at once. ShowInViewForList lays out the card with constraints
 * whose widths and offsets depend on the screen width and the sign argument, then places a
 * selectable list of question entries inside the card. The list object is shared state:
 * removeAnimate and a memory warning set it to null, and the selection callback checks for that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using Renbevio.IOS.Controls.BasicControls;
using Renbevio.IOS.Extensions;
using Renbevio.IOS.ViewControllers.SurveyViewController;
using Renbevio.Presentation.ViewModels;
using Renbevio.IOS.Resources.Translations;
using MvvmCross.Commands;
using UIKit;
using CoreGraphics;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.ViewModels;
using CoreAnimation;
using MvvmCross.WeakSubscription;
using Renbevio.Common.Constants;

namespace Renbevio.IOS.Views
{
    [Register ("SurveyPopUpViewController")]
    public partial class SurveyPopUpViewController : UIViewController
    {
        #region -- Constructors --
        /// <summary>
        /// These are default values only. ShowInViewForList takes parameters with the same names,
        /// which hide these fields inside that method, so its layout follows the arguments.
        /// </summary>
        protected string num = "-";
        protected string sign = "+";

        #endregion

        #region UIViewController

        /// <summary>
        /// View triggered when after the view did load.
        /// </summary>
        public override void ViewDidLoad()
        {
            // Any exception from the base call or from InitiateControls is only written to the
            // console, which can leave the view partly set up.
            try
            {
                base.ViewDidLoad();

                // init controls
                this.InitiateControls();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Memory warning of device
        /// </summary>
        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();

            // Only the list object is dropped; the view stays. If the selection callback still
            // runs after this, it sets the route text but skips DismissListView.
            this.QuestionListView = null;
        }

        #endregion

        #region UIComponent

        /// <summary>
        /// Show popup
        /// </summary>
        public void ShowInView(UIView aView, bool animated, EventHandler cancelHandler, EventHandler submitHandler)
        {
            // Fills every label from the translation resources.
            this.lblTitle.Text = MyshareLanguage.feedback_popup_header;
            this.lblQuestion.Text = MyshareLanguage.feedback_popup_question;

            // The four detail captions come from MetaText, while the other texts come from
            // MyshareLanguage.
            this.lblDate.Text = MetaText.txtdate;
            this.lblRoute.Text = MetaText.txtroute;
            this.lblTime.Text = MetaText.txttime;
            this.lblDirection.Text = MetaText.txtdirection;

            // The text view starts with the title text in light gray. The caret is placed at its
            // start by an empty range from BeginningOfDocument to itself.
            this.txtFieldQuestion.Text = MyshareLanguage.feedback_popup_title;
            this.txtFieldQuestion.TextColor = UIColor.LightGray;
            this.txtFieldQuestion.SelectedTextRange = txtFieldQuestion.GetTextRange(txtFieldQuestion.BeginningOfDocument, txtFieldQuestion.BeginningOfDocument);

            // Date, route, time and direction accept no touches. The route text is written by the
            // question list callback in ShowInViewForList, not typed by the user.
            this.txtDate.UserInteractionEnabled = false;
            this.txtRoute.UserInteractionEnabled = false;
            this.txtTime.UserInteractionEnabled = false;
            this.txtDirection.UserInteractionEnabled = false;

            this.btnCancel.SetTitle(MyshareLanguage.cancel, UIControlState.Normal);
            this.btnSubmit.SetTitle(MyshareLanguage.submit, UIControlState.Normal);

            {
                // Removing before adding means that calling ShowInView again with the same handler
                // instances leaves each one attached once. A different handler instance passed in
                // an earlier call stays attached.
                btnCancel.TouchUpInside -= cancelHandler;
                btnCancel.TouchUpInside += cancelHandler;

                btnSubmit.TouchUpInside -= submitHandler;
                btnSubmit.TouchUpInside += submitHandler;
            }

            // The controller's view is laid over the view passed in. InitiateControls leaves
            // alpha at 0, so it fades in with showAnimate, or shows at once without animation.
            aView.AddSubview(this.View);

            if (animated)
            {
                this.showAnimate();
            }
            else
            {
                this.View.Alpha = (nfloat)1.0;
            }

        }

        /// <summary>
        /// Lays out the card for the list form and attaches the question list. It does not add the
        /// controller's view to any superview or change its alpha. The animated flag only reaches
        /// the list's ShowView.
        /// </summary>
        public void ShowInViewForList(UIView aView, bool animated, string num, string sign)
        {
            int labelWidthLimit;
            UICollectionView collectionView;
            
            // The sign chooses the width cap for the question label and the four captions. "+"
            // gives 180 on screens wider than 320 points and 160 otherwise; any other string gives
            // 160 and 140. For example, a 375-point-wide screen with "-" gets 160.
            if(sign == "+")
            {
                labelWidthLimit = UIScreen.MainScreen.Bounds.Width > 320 ? 180 : 160;
            }
            else
            {
                labelWidthLimit = UIScreen.MainScreen.Bounds.Width > 320 ? 160 : 140;
            }

            // Screens 320 points wide or narrower get the larger margin of 32; wider screens get
            // 28. The same value insets the title, question, date, time, text view and both
            // buttons. Route and direction use the margin plus 40.
            var sideMargin = UIScreen.MainScreen.Bounds.Width > 320 ? 28 : 32;
            // The title and question are both centred horizontally and pinned to the leading
            // edge. Their width limits have to leave room for that, or Auto Layout breaks some of
            // the constraints. Vertically they hang from the top of the card, one below the other.
            var cons = new NSLayoutConstraint[] {
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.CenterX, 1.0f, 0.0f),
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.Top, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Top, 1.0f, 20),
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 260),
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.Width, NSLayoutRelation.GreaterThanOrEqual, 1, 120),
                NSLayoutConstraint.Create(lblTitle, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 60),

                NSLayoutConstraint.Create(lblQuestion, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.CenterX, 1.0f, 0.0f),
                NSLayoutConstraint.Create(lblQuestion, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(lblQuestion, NSLayoutAttribute.Top, NSLayoutRelation.Equal, lblTitle, NSLayoutAttribute.Bottom, 1.0f, 32),
                NSLayoutConstraint.Create(lblQuestion, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, labelWidthLimit),
                NSLayoutConstraint.Create(lblQuestion, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 15),

                NSLayoutConstraint.Create(txtDate, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.CenterX, 1.0f, 0.0f),
                NSLayoutConstraint.Create(txtDate, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(txtDate, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 250),
                NSLayoutConstraint.Create(txtDate, NSLayoutAttribute.Top, NSLayoutRelation.Equal, lblQuestion, NSLayoutAttribute.Bottom, 1.0f, 32),
                NSLayoutConstraint.Create(txtDate, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 45),

                NSLayoutConstraint.Create(lblDate, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.Leading, 1.0f, 0),
                NSLayoutConstraint.Create(lblDate, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, labelWidthLimit),
                NSLayoutConstraint.Create(lblDate, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.CenterY, 1.0f, 0.0f),

                NSLayoutConstraint.Create(txtRoute, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin+40),
                NSLayoutConstraint.Create(txtRoute, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 275),
                NSLayoutConstraint.Create(txtRoute, NSLayoutAttribute.CenterYWithinMargins, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.Bottom , 1.0f, 45),
                NSLayoutConstraint.Create(txtRoute, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 45),

                NSLayoutConstraint.Create(lblRoute, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, txtRoute, NSLayoutAttribute.Leading, 1.0f, sign == "+" ? 0 : 73),
                NSLayoutConstraint.Create(lblRoute, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, labelWidthLimit),
                NSLayoutConstraint.Create(lblRoute, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, txtRoute, NSLayoutAttribute.CenterY, 1.0f, 0.0f),
                
                NSLayoutConstraint.Create(txtTime, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(txtTime, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 250),
                NSLayoutConstraint.Create(txtTime, NSLayoutAttribute.CenterYWithinMargins, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.Bottom, 1.0f, 45),
                NSLayoutConstraint.Create(txtTime, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 45),

                NSLayoutConstraint.Create(lblTime, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, txtTime, NSLayoutAttribute.Leading, 1.0f, 0),
                NSLayoutConstraint.Create(lblTime, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, labelWidthLimit),
                NSLayoutConstraint.Create(lblTime, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, txtTime, NSLayoutAttribute.CenterY, 1.0f, 0.0f),

                NSLayoutConstraint.Create(txtDirection, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin+40),
                NSLayoutConstraint.Create(txtDirection, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 275),
                NSLayoutConstraint.Create(txtDirection, NSLayoutAttribute.CenterYWithinMargins, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.Bottom, 1.0f, 95),
                NSLayoutConstraint.Create(txtDirection, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 45),

                NSLayoutConstraint.Create(lblDirection, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, txtDirection, NSLayoutAttribute.Leading, 1.0f, sign == "+" ? 0 : 75),
                NSLayoutConstraint.Create(lblDirection, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, labelWidthLimit),
                NSLayoutConstraint.Create(lblDirection, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, txtDirection, NSLayoutAttribute.CenterY, 1.0f, 0),

                NSLayoutConstraint.Create(txtFieldQuestion, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(txtFieldQuestion, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 415),
                NSLayoutConstraint.Create(txtFieldQuestion, NSLayoutAttribute.CenterYWithinMargins, NSLayoutRelation.Equal, txtDate, NSLayoutAttribute.Bottom, 1.0f, 130),
                NSLayoutConstraint.Create(txtFieldQuestion, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, 1, 160),

                NSLayoutConstraint.Create(btnCancel, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Leading, 1.0f, sideMargin),
                NSLayoutConstraint.Create(btnCancel, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 150), 
                NSLayoutConstraint.Create(btnCancel, NSLayoutAttribute.Top, NSLayoutRelation.Equal, txtFieldQuestion, NSLayoutAttribute.Bottom, 1.0f, 35),

                NSLayoutConstraint.Create(btnSubmit, NSLayoutAttribute.Trailing, NSLayoutRelation.Equal, feedbackPopUpView, NSLayoutAttribute.Trailing, 1.0f, sideMargin * -1),
                NSLayoutConstraint.Create(btnSubmit, NSLayoutAttribute.Top, NSLayoutRelation.Equal, txtFieldQuestion, NSLayoutAttribute.Bottom, 1.0f, 35),
                NSLayoutConstraint.Create(btnSubmit, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, 1, 135)
            };
            // Every constraint is added to feedbackPopUpView. Rows below the question are placed
            // by their vertical centres, measured from txtDate's bottom: route and time both at
            // 45, with route indented 40 points further, then direction at 95 and the text view at
            // 130. The buttons sit 35 points below the text view. Cancel is at the leading margin;
            // submit uses -sideMargin on the trailing edge, for example 28 points inside the card
            // on a wide screen. With "+" the route and direction captions align with their fields;
            // otherwise they move right by 73 and 75.
            feedbackPopUpView.AddConstraints(cons);

            // Passes 10, 1 and a clear colour to the SetRoundCorner extension for the card.
            this.feedbackPopUpView.SetRoundCorner(10f, 1f, UIColor.Clear);




            // Items flow from top to bottom, with at least 8 points between neighbours on a line
            // and between lines.
            UICollectionViewFlowLayout flowLayout = new UICollectionViewFlowLayout()
            {
                ScrollDirection = UICollectionViewScrollDirection.Vertical,
                MinimumInteritemSpacing = 8,
                MinimumLineSpacing = 8
            };

            // The collection view takes the card's bounds at this moment. It has no constraints of
            // its own, so the constraints added above do not resize it.
            collectionView = new UICollectionView(frame: new CGRect(0, 0, feedbackPopUpView.Bounds.Width, feedbackPopUpView.Bounds.Height),
                                                 layout: flowLayout);

            collectionView.BackgroundColor = UIColor.White;




            // Each key is the text shown for an entry. Each value is a comma-joined string that
            // starts with a QUESTION_TYPE constant, followed by the text. The first key depends on
            // sign ("+" shows delays_and_cancelations, anything else shows on_time), while its
            // value carries both texts. Keys must be distinct: two translations with the same text
            // make the initializer throw ArgumentException. ToList keeps the dictionary's
            // enumeration order.
            List<KeyValuePair<string, string>> kvForQuestion = new Dictionary<string, string>()
            {
                { sign == "+" ? MyshareLanguage.delays_and_cancelations : MyshareLanguage.on_time, Controls.BasicControls.Global.QUESTION_TYPE_1 + "," + MyshareLanguage.delays_and_cancelations + "," + MyshareLanguage.on_time },

                { MyshareLanguage.not_the_same_as_the_stop_sign,  Controls.BasicControls.Global.QUESTION_TYPE_2 + "," + MyshareLanguage.not_the_same_as_the_stop_sign},

                { MyshareLanguage.young_people_disobey_their_seniors, Controls.BasicControls.Global.QUESTION_TYPE_3 + "," + MyshareLanguage.young_people_disobey_their_seniors},

                { MyshareLanguage.dress_badly_and_inappropriately, Controls.BasicControls.Global.QUESTION_TYPE_4 + "," + MyshareLanguage.dress_badly_and_inappropriately },

                { MyshareLanguage.the_conductors_hair_is_too_long, Controls.BasicControls.Global.QUESTION_TYPE_5 + "," + MyshareLanguage.the_conductors_hair_is_too_long},

                { MyshareLanguage.the_drivers_hair_is_too_long, Controls.BasicControls.Global.QUESTION_TYPE_6 + "," + MyshareLanguage.the_drivers_hair_is_too_long},

                { MyshareLanguage.young_people_drink_and_get_drunk, Controls.BasicControls.Global.QUESTION_TYPE_7 + "," + MyshareLanguage.young_people_drink_and_get_drunk},

                { MyshareLanguage.drink_drive, Controls.BasicControls.Global.QUESTION_TYPE_8 + "," + MyshareLanguage.drink_drive },

                { MyshareLanguage.hit_the_atmosphere_while_driving, Controls.BasicControls.Global.QUESTION_TYPE_9 + "," + MyshareLanguage.hit_the_atmosphere_while_driving},

                { MyshareLanguage.talk_loudly, Controls.BasicControls.Global.QUESTION_TYPE_10 + "," + MyshareLanguage.talk_loudly},

                { MyshareLanguage.the_driver_or_conductor_answers_the_other_person, Controls.BasicControls.Global.QUESTION_TYPE_11 + "," + MyshareLanguage.the_driver_or_conductor_answers_the_other_person},

                { MyshareLanguage.driving_with_one_hand, Controls.BasicControls.Global.QUESTION_TYPE_12 + "," + MyshareLanguage.driving_with_one_hand},

                { MyshareLanguage.operate_attention_to_somewhere_other_than_driving, Controls.BasicControls.Global.QUESTION_TYPE_13 + "," + MyshareLanguage.operate_attention_to_somewhere_other_than_driving},

                { MyshareLanguage.trouble_empty_front_door, Controls.BasicControls.Global.QUESTION_TYPE_14 + "," + MyshareLanguage.trouble_empty_front_door},

                { MyshareLanguage._abrupt_start_or_deceleration, Controls.BasicControls.Global.QUESTION_TYPE_15 + "," + MyshareLanguage._abrupt_start_or_deceleration},

                { MyshareLanguage.my_driver_bump_me, Controls.BasicControls.Global.QUESTION_TYPE_16 + "," + MyshareLanguage.my_driver_bump_me },

                { MyshareLanguage.run_at_high_speed, Controls.BasicControls.Global.QUESTION_TYPE_17 + "," + MyshareLanguage.run_at_high_speed},

                { MyshareLanguage.excessive_braking, Controls.BasicControls.Global.QUESTION_TYPE_18 + "," + MyshareLanguage.excessive_braking},

                { MyshareLanguage.drive_too_close, Controls.BasicControls.Global.QUESTION_TYPE_19 + "," + MyshareLanguage.drive_too_close},

                { MyshareLanguage.angry_face, Controls.BasicControls.Global.QUESTION_TYPE_20 + "," + MyshareLanguage.angry_face},

                { MyshareLanguage.unfriendly_on_the_bus, Controls.BasicControls.Global.QUESTION_TYPE_21 + "," + MyshareLanguage.unfriendly_on_the_bus},

                { MyshareLanguage.do_not_celebrate, Controls.BasicControls.Global.QUESTION_TYPE_22 + "," + MyshareLanguage.do_not_celebrate},

                { MyshareLanguage.in_your_own_way, Controls.BasicControls.Global.QUESTION_TYPE_23 + "," + MyshareLanguage.in_your_own_way},

                { MyshareLanguage.the_driving_is_rough, Controls.BasicControls.Global.QUESTION_TYPE_24 + "," + MyshareLanguage.the_driving_is_rough},

                { MyshareLanguage.drive_at_a_high_speed, Controls.BasicControls.Global.QUESTION_TYPE_25 + "," + MyshareLanguage.drive_at_a_high_speed},

                { MyshareLanguage.keep_a_distance_from_the_front_vehicle, Controls.BasicControls.Global.QUESTION_TYPE_26 + "," + MyshareLanguage.keep_a_distance_from_the_front_vehicle},

                { MyshareLanguage.look_unpleasant, Controls.BasicControls.Global.QUESTION_TYPE_27 + "," + MyshareLanguage.look_unpleasant}

            }.ToList();
            // The list view receives the collection view, the entries and txtRoute's current
            // selected text range.
            this.QuestionListView = new SurveyQuestionListView(collectionView, kvForQuestion, this.txtRoute.SelectedTextRange);

            // Picking an entry writes its value into the route field, or empty when the result is
            // null, and then closes the list, unless a memory warning or removeAnimate dropped it.
            this.QuestionListView.OnQuestionSelected =
            (selectedResult) =>
            {
                this.txtRoute.Text = selectedResult?.Value ?? string.Empty;

                this.QuestionListView?.DismissListView();
            };

            // The list's BaseView is added after the nib's subviews, so it is drawn above the
            // labels and fields already in the card.
            feedbackPopUpView.AddSubview(QuestionListView.BaseView);

            QuestionListView.ShowView(animated);

        }

        /// <summary>
        /// Fades the view in.
        /// </summary>
        private void showAnimate()
        {
            // Alpha is reset to 0 first, so the fade always starts from transparent, even if the
            // view was already visible.
            this.View.Alpha = (nfloat)0.0;

            // animate
            UIView.BeginAnimations(null, System.IntPtr.Zero);
            // Changes made between BeginAnimations and CommitAnimations are animated. Here alpha
            // goes from 0 to 1 over 0.25 seconds.
            UIView.SetAnimationDuration(0.25f);
            this.View.Alpha = (nfloat)1.0;
            UIView.CommitAnimations();
        }

        /// <summary>
        /// Removes the animate.
        /// </summary>
        public void removeAnimate()
        {
            // Drops the list object and then removes the view from its superview at once, with no
            // fade. The controller and its outlets remain.
            this.QuestionListView = null;

            this.View.RemoveFromSuperview();
        }

        /// <summary>
        /// Inits the controls.
        /// </summary>
        private void InitiateControls()
        {
            try
            {
                // Alpha 0 keeps the popup invisible until ShowInView shows it. Once shown, the
                // background of black at 0.90 alpha dims whatever lies underneath.
                this.View.Alpha = (nfloat)0.0;

                this.View.BackgroundColor = UIColor.Black.ColorWithAlpha(0.90f);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        #endregion

        #region -- Properties --

        /// <summary>
        /// Created by ShowInViewForList and set to null by removeAnimate and
        /// DidReceiveMemoryWarning. Each call to ShowInViewForList replaces it with a new list.
        /// </summary>
        private SurveyQuestionListView QuestionListView;

        [Outlet]
        UIKit.UIButton btnCancel { get; set; }

        [Outlet]
        UIKit.UIButton btnSubmit { get; set; }

        [Outlet]
        UIKit.UIView feedbackPopUpView { get; set; }

        [Outlet]
        UIKit.UILabel lblDate { get; set; }

        [Outlet]
        UIKit.UILabel lblDirection { get; set; }

        [Outlet]
        UIKit.UILabel lblQuestion { get; set; }

        [Outlet]
        UIKit.UILabel lblRoute { get; set; }

        [Outlet]
        UIKit.UILabel lblTime { get; set; }

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        [Outlet]
        UIKit.UITextField txtDate { get; set; }

        [Outlet]
        UIKit.UITextField txtDirection { get; set; }

        /// <summary>
        /// A multi-line text view, unlike the four single-line detail fields.
        /// </summary>
        [Outlet]
        UIKit.UITextView txtFieldQuestion { get; set; }

        /// <summary>
        /// Filled by the question list's selection callback. ShowInView turns off its user
        /// interaction.
        /// </summary>
        [Outlet]
        UIKit.UITextField txtRoute { get; set; }

        [Outlet]
        UIKit.UITextField txtTime { get; set; }

        #endregion


        #region IMPLEMENT RELEASE CACHE MEMORY
        /// <summary>
        /// Each outlet is passed to ControlHelper.ReleaseControl and then set to null. After this,
        /// ShowInView and ShowInViewForList would reach null outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.btnCancel);
            this.btnCancel = null;

            ControlHelper.ReleaseControl(this.btnSubmit);
            this.btnSubmit = null;

            ControlHelper.ReleaseControl(this.feedbackPopUpView);
            this.feedbackPopUpView = null;

            ControlHelper.ReleaseControl(this.lblDate);
            this.lblDate = null;

            ControlHelper.ReleaseControl(this.lblDirection);
            this.lblDirection = null;

            ControlHelper.ReleaseControl(this.lblQuestion);
            this.lblQuestion = null;

            ControlHelper.ReleaseControl(this.lblRoute);
            this.lblRoute = null;

            ControlHelper.ReleaseControl(this.lblTime);
            this.lblTime = null;

            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;

            ControlHelper.ReleaseControl(this.txtDate);
            this.txtDate = null;

            ControlHelper.ReleaseControl(this.txtDirection);
            this.txtDirection = null;

            ControlHelper.ReleaseControl(this.txtFieldQuestion);
            this.txtFieldQuestion = null;

            ControlHelper.ReleaseControl(this.txtRoute);
            this.txtRoute = null;

            ControlHelper.ReleaseControl(this.txtTime);
            this.txtTime = null;
        }

        #endregion
    }
}
