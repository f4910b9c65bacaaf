/*
 * A view that slides between a closed centre and an opened centre. The ClosedCenter setter moves
 * the view there and aligns the opened centre's X with it. SetOpenedAnimated moves Center between
 * the two points, inside a UIView animation block when asked to. The HandleView setter adds the
 * handle as a subview and attaches the drag and tap recognizers to this view. ToggleOnTap has to
 * be set before HandleView, because the tap recognizer is only attached at that point.
 */
using System.Drawing;
using UIKit;

namespace Renbevio.IOS.Views.Custom
{
    public partial class SlidingUpView : UIView
    {
        /// <summary>
        /// Where the view sits when closed; the ClosedCenter setter also moves the view there.
        /// </summary>
        private PointF closedCenter;
        private PointF openedCenter;
        private PointF startPos;
        private PointF minPos;
        private PointF maxPos;
        private UIView handleView;
        private UIPanGestureRecognizer dragRecognizer;
        private UITapGestureRecognizer tapRecognizer;
        /// <summary>
        /// Current state, changed only by SetOpenedNoAnim.
        /// </summary>
        private bool opened;
        private bool verticalAxis;
        private bool toggleOnTap;
        private bool animate;
        private float animationDuration;
        private PullableViewDelegate theDelegate;
        private float startY;
        private float endY;
        #region Initializers
        public SlidingUpView()
        {
            SetInitialValues();
        }

        /// <summary>
        /// True builds a new tap recognizer that toggles the state, replacing any earlier one.
        /// False only clears the flag and leaves an existing recognizer in place.
        /// </summary>
        public bool ToggleOnTap
        {
            set
            {
                if (value)
                {
                    // The recognizer is not attached here; it reaches the view only when
                    // HandleView is set later.
                    tapRecognizer = new UITapGestureRecognizer();
                    tapRecognizer.AddTarget(() => ToggleState());

                }
                toggleOnTap = value;
            }
        }

        public UIView HandleView
        {
            set
            {
                // A null handle is ignored, and an earlier handle keeps its recognizers.
                if (value != null)
                {
                    handleView = value;
                    // The recognizers go on this view rather than the handle, so they also receive
                    // touches on the handle subview.
                    AddGestureRecognizer(DragRecognizer);
                    AddGestureRecognizer(tapRecognizer);
                    AddSubview(value);
                }
            }
        }
       
        public PointF ClosedCenter
        {
            set
            {
                closedCenter = value;
                Center = value;
                startPos = closedCenter;

                // Update open center
                var opCenter = openedCenter;
                opCenter.X = closedCenter.X;
                OpenedCenter = opCenter;
            }
        }
        public PointF OpenedCenter
        {
            set
            {
                openedCenter = value;
            }
        }

        public UIPanGestureRecognizer DragRecognizer
        {
            get { return dragRecognizer; }
        }

        public bool Animated
        {
            set
            {
                animate = value;
            }
        }
        public float AnimationDuration
        {
            set
            {
                animationDuration = value;
            }
        }
        public PullableViewDelegate TheDelegate
        {
            set
            {
                theDelegate = value;
            }
        }
        #endregion
        #region Instance methods to handle position/state of view
        public bool Opened
        {
            get
            {
                return opened;
            }
        }
        /// <summary>
        /// With animated true the move to the new center runs inside a UIView animation block using
        /// animationDuration; otherwise it jumps at once.
        /// </summary>
        public void SetOpenedAnimated(bool open, bool animated)
        {
            if (animated)
            {
                UIView.BeginAnimations(null);
                
                UIView.SetAnimationDelegate(this);
                // The selector names the exported method below, so the end of the animation calls
                // a method that exists.
                UIView.SetAnimationDidStopSelector(new ObjCRuntime.Selector("AnimationDidStopFinishedContext"));
                UIView.SetAnimationDelegate(this);
                UIView.SetAnimationDuration(animationDuration);
                SetOpenedNoAnim(open);
                // The Center change made inside the block is animated over animationDuration.
                UIView.CommitAnimations();
            }
            else
            {
                SetOpenedNoAnim(open);
            }

        }
        private void SetOpenedNoAnim(bool open)
        {
            opened = open;
            Center = open ? openedCenter : closedCenter;
            // startPos follows the new centre, just as it does when ClosedCenter is set.
            startPos = open ? openedCenter : closedCenter;
        }

        /// <summary>
        /// Exported so the Objective-C selector used for the animation's end resolves; it does
        /// nothing.
        /// </summary>
        [Foundation.Export("AnimationDidStopFinishedContext")]
        private void AnimationDidStopFinishedContext()
        {

        }
        private void OverlayTapped(Foundation.NSObject obj)
        {
            // A tap on the overlay closes an opened view and is ignored when the view is closed.
            if (opened)
            {
                ToggleState();
            }
        }
        #endregion
        public SlidingUpView(RectangleF frame)
        {
            ViewInitWithFrame(frame);
            SetInitialValues();
        }
    }
}
