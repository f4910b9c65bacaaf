/*
 * Callback contract for a SlidingUpView's state changes: implementers get the view, whether it
 * opened and the axis velocity; HomeViewController reacts only to opening.
 */
using System.Net.Sockets;
using ObjCRuntime;
using CoreGraphics;
using AVFoundation;

using Foundation;
using UIKit;
using Renbevio.Presentation.Services;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using System.Timers;
using TripPlanner;
using Renbevio.Common;
using System.Reactive.Concurrency;

namespace Renbevio.IOS.Views.Custom
{
    public interface PullableViewDelegate
    {
        void PullableViewDidChangeState(SlidingUpView pView, bool opened, float axisVelocity);
    }
}
