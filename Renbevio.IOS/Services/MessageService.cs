/*
 * Implements the app's dialogs on iOS with UIKit alerts, action sheets and custom pop-up
 * controllers. Most members present from the controller that GetCurrentTopViewController returns
 * for the key window's root, often through the private ShowAlert. The Task-returning members
 * switch to the main thread and end their task from a button's handler, so awaiting them waits for
 * the rider's answer. The void members present their dialog and return without waiting. A button
 * handler given as null yields a button that only closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Renbevio.Business.Helper;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.IOS.Utils;
using Foundation;
using Renbevio.IOS.Views;
using UIKit;

namespace Renbevio.IOS.Services
{
    public class MessageService : IMessageService
    {
        /// <summary>
        /// Sends the news to the screens that listen for it; none does, so it goes no further.
        /// </summary>
        public void Send(Renbevio.Common.Messages.RenbevioMessage message)
        {
        }

        /// <summary>
        /// An alert with one OK button; the task ends when the rider closes it.
        /// </summary>
        public Task Show(string title, string message)
        {
            // TrySetResult lets the task end only once. InvokeOnMainThread waits until the alert
            // has been presented before the task is returned.
            var closed = new TaskCompletionSource<bool>();
            UIApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);
                alert.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, obj => closed.TrySetResult(true)));
                ShowAlert(alert);
            });
            return closed.Task;
        }

        /// <summary>
        /// A sheet with a row per agency, the selected ones ticked; a row switches its agency and
        /// shows the sheet again, OK ends with the agencies then selected.
        /// </summary>
        public Task<List<Agency>> ShowAgencies(List<Agency> allAgencies, List<Agency> selectedAgencies)
        {
            var done = new TaskCompletionSource<List<Agency>>();
            // The copy leaves the caller's list untouched while rows are toggled, and a null
            // selection starts empty.
            var selected = new List<Agency>(selectedAgencies ?? new List<Agency>());
            Action present = null;
            // present is declared first and assigned afterwards so that the row handlers can call
            // it again. Tapping a row closes the sheet, and then a fresh sheet is built with the
            // ticks recomputed. Example: with A selected, tapping B gives A and B, and the new
            // sheet ticks both.
            present = () =>
            {
                // The sheet has no title or message, so only the rows and OK show.
                var alert = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
                foreach (var agency in allAgencies)
                {
                    var current = agency;
                    // Agencies match by ID, not by reference, so equal IDs from different lists
                    // count as the same agency.
                    var isSelected = selected.Any(a => a.ID == current.ID);
                    alert.AddAction(UIAlertAction.Create((isSelected ? "\u2713 " : "") + current.Agency_Name, UIAlertActionStyle.Default, obj =>
                    {
                        if (isSelected) selected.RemoveAll(a => a.ID == current.ID); else selected.Add(current);
                        present();
                    }));
                }
                // Only OK ends the task, with the shared list as the taps have changed it.
                alert.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, obj => done.TrySetResult(selected)));
                ShowAlert(alert);
            };
            UIApplication.SharedApplication.InvokeOnMainThread(present);
            return done.Task;
        }

        /// <summary>
        /// The feedback pop-up over the topmost controller, its complaint categories listed; the
        /// task ends with the category chosen and the text written when the rider submits, or with
        /// null when the rider cancels.
        /// </summary>
        public Task<Questionnaire_Response> SendReport()
        {
            var done = new TaskCompletionSource<Questionnaire_Response>();
            UIApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                // Runs inside the main-thread block because it reads the key window and builds
                // views.
                var top = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();
                var popUp = new Views.SurveyPopUpViewController();
                // The pop-up covers the top controller's whole view.
                popUp.View.Frame = top.View.Bounds;
                Action<Questionnaire_Response> close = response =>
                {
                    popUp.removeAnimate();
                    popUp.RemoveFromParentViewController();
                    done.TrySetResult(response);
                };
                top.AddChildViewController(popUp);
                // The first handler is cancel and ends the task with null. The second is submit
                // and ends it with the pop-up's response. Both remove the pop-up before the task
                // ends.
                popUp.ShowInView(top.View, true, (sender, args) => close(null), (sender, args) => close(popUp.GetResponse()));
                popUp.ShowInViewForList(top.View, true, "-", "+");
            });
            return done.Task;
        }

        public void NotifyRowCellChange()
        {
            // The new NSObject is passed as the sender, and no user info goes with the
            // notification.
            NSNotificationCenter.DefaultCenter.PostNotificationName(Helper.ResetRouteStatus, new NSObject());
        }

		/// <summary>
		/// Every button uses the Default style, so any number of entries can be given.
		/// </summary>
		public void Show(string title, string message, List<KeyValuePair<string, Action>> additionalButton)
		{
            var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

            // Each pass copies its entry into current so that every button calls its own action.
            // No switch to the main thread happens here, so callers must already be on it. An
            // empty list gives an alert with no buttons.
            for (int i = 0; i < additionalButton.Count; i++)
            {
                var current = additionalButton[i];
				UIAlertAction okAction = UIAlertAction.Create(current.Key, 
				                                              UIAlertActionStyle.Default, 
				                                              (obj) => current.Value());
				alert.AddAction(okAction);
            }

			ShowAlert(alert);
		}

        public void Show(string title, string message, Action additionalAction)
        {
            // Whatever the root controller presents is dismissed first, without animation. The new
            // alert is built only in the completion, so it lands on whichever controller is on top
            // afterwards.
            UIApplication.SharedApplication.KeyWindow.RootViewController.DismissViewController(false, () => {
                
                var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

                //add Action to take when user dismiss the alert
                if (additionalAction != null)
                {
                    // additionalAction runs when the rider taps OK, and the alert closes itself.
                    UIAlertAction okAction = UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, (obj) => additionalAction());
                    alert.AddAction(okAction);
                }
                else //normal ok action
                {
                    UIAlertAction okAction = UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, null);
                    alert.AddAction(okAction);
                }

                ShowAlert(alert);

            });
        }

        public void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction)
        {
            var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

            //negative action
            if (negativeAction != null)
            {
                // The negative button gets Cancel style, which lets UIKit treat it as the dismiss
                // button. The positive one is Default.
                var negativeOptionAction = UIAlertAction.Create(negativeButtonTitle, UIAlertActionStyle.Cancel, (obj) => negativeAction());
                alert.AddAction(negativeOptionAction);
            }
            else
            {
                var negativeOptionAction = UIAlertAction.Create(negativeButtonTitle, UIAlertActionStyle.Cancel, null);
                alert.AddAction(negativeOptionAction);
            }

            //Positive action
            if (positiveAction != null)
            {
                var positiveOptionAction = UIAlertAction.Create(positiveButtonTitle, UIAlertActionStyle.Default, (obj) => positiveAction());
                alert.AddAction(positiveOptionAction);
            }
            else
            {
                var positiveOptionAction = UIAlertAction.Create(positiveButtonTitle, UIAlertActionStyle.Default, null);
                alert.AddAction(positiveOptionAction);
            }

            ShowAlert(alert);
        }

        public void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction,
                         string neutralButtonTitle, Action neutralAction)
        {
            // Same as the two-button form, with a third, Default-style neutral button added last.
            var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

            //negative action
            if (negativeAction != null)
            {
                var negativeOptionAction = UIAlertAction.Create(negativeButtonTitle, UIAlertActionStyle.Cancel, (obj) => negativeAction());
                alert.AddAction(negativeOptionAction);
            }
            else
            {
                var negativeOptionAction = UIAlertAction.Create(negativeButtonTitle, UIAlertActionStyle.Cancel, null);
                alert.AddAction(negativeOptionAction);
            }

            //Positive action
            if (positiveAction != null)
            {
                var positiveOptionAction = UIAlertAction.Create(positiveButtonTitle, UIAlertActionStyle.Default, (obj) => positiveAction());
                alert.AddAction(positiveOptionAction);
            }
            else
            {
                var positiveOptionAction = UIAlertAction.Create(positiveButtonTitle, UIAlertActionStyle.Default, null);
                alert.AddAction(positiveOptionAction);
            }

            //Neutral action
            if (neutralAction != null)
            {
                var neutralOptionAction = UIAlertAction.Create(neutralButtonTitle, UIAlertActionStyle.Default, (obj) => neutralAction());
                alert.AddAction(neutralOptionAction);
            }
            else
            {
                var neutralOptionAction = UIAlertAction.Create(neutralButtonTitle, UIAlertActionStyle.Default, null);
                alert.AddAction(neutralOptionAction);
            }

            ShowAlert(alert);
        }

        public void ShowAlert(string message)
        {

            // A message-only alert with no title and one OK button that just closes it.
            var alert = UIAlertController.Create(null, message, UIAlertControllerStyle.Alert);

            UIAlertAction okAction = UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, null);

            alert.AddAction(okAction);

            ShowAlert(alert);

        }

        private void ShowAlert(UIAlertController alert)
        {
            // Presents the alert, animated, on the topmost controller above the key window's root.
            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            controller.PresentViewController(alert, animated: true, completionHandler: null);
        }

        public void ShowClose()
        {
            var alert = UIAlertController.Create("You are now home", "With this action the alarm FT is set to OFF.", UIAlertControllerStyle.Alert);

            // The OK handler only writes to the console.
            UIAlertAction okAction = UIAlertAction.Create("OK", UIAlertActionStyle.Cancel, (obj) => Console.WriteLine("OK button is clicked."));

            alert.AddAction(okAction);

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            controller.PresentViewController(alert, animated: true, completionHandler: null);
        }

        public void ShowConfirmation(string title, string content)
        {
            THLogger.LogActivity();

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            // The alert comes from View.ConfirmTitleTextAlert with no action passed.
            controller.PresentViewController(View.ConfirmTitleTextAlert(title, content, null), true, null);
        }

        public void ShowSchedule(Dictionary<DateTime, List<DateTime>> scheduleList, Renbevio.Client.User.Public_Transport_Route routeAround)
        {
            // Each day becomes one Default-style row showing the day's key, a colon and its times.
            // Tapping a row does nothing beyond closing the sheet, and Cancel closes it without a
            // choice.
            var alert = UIAlertController.Create(routeAround.Descriptition, "", UIAlertControllerStyle.ActionSheet);

            foreach (var days in scheduleList)
            {
                var schedule = TranslateTimes(days.Value);

                var action = UIAlertAction.Create(days.Key.ToString() + " : " + schedule, UIAlertActionStyle.Default, null);
                
                alert.AddAction(action);
            }

            var cancelAction = UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, null);
            
            alert.AddAction(cancelAction);

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            controller.PresentViewController(alert, animated: true, completionHandler: null);
        }

        public void ShowSchedule(Dictionary<DateTime, List<DateTime>> scheduleList, Renbevio.Client.Transport.Public_Transport_Route routeAround)
        {
            // Same as the overload above, for the transport route type.
            var alert = UIAlertController.Create(routeAround.Descriptition, "", UIAlertControllerStyle.ActionSheet);

            foreach (var days in scheduleList)
            {
                var schedule = TranslateTimes(days.Value);

                var action = UIAlertAction.Create(days.Key.ToString() + " : " + schedule, UIAlertActionStyle.Default, null);

                alert.AddAction(action);
            }

            var cancelAction = UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, null);

            alert.AddAction(cancelAction);

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            controller.PresentViewController(alert, animated: true, completionHandler: null);
        }		

        private string TranslateTimes(List<DateTime> list)
        {
            THLogger.LogActivity();

            // Joins the times as HH:mm, each followed by a comma. For example, 8:05 and 9:30 give
            // "08:05,09:30,", and an empty list gives an empty string.
            string resp = string.Empty;

            foreach (var result in list)
            {
                resp += result.ToString("HH:mm") + ",";
            }           

            return resp;
        }

        public void ShowService(string title, string content, Action goHome)
        {
            THLogger.LogActivity();

            // The title is shown over this fixed text, and goHome is handed to
            // View.ConfirmTitleTextAlert.
            string message = "Your location is not reachable in this moment. Please try later !";

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

			controller.PresentViewController(View.ConfirmTitleTextAlert(title, message,goHome), true, null);
        }

        /// <summary>
        /// The stops pop-up lists the alerts under the title num and sign; rows only show them.
        /// </summary>
        public void ShowStopAlerts(string num ,string sign, List<string> lstAlerts)
        {
            THLogger.LogActivity();

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            var popUp = new StopsPopUpViewController();
            // The pop-up is added as a child of the top controller before it shows itself in that
            // controller's view.
            controller.AddChildViewController(popUp);
            popUp.ShowInViewForList(controller.View, true, num, sign, lstAlerts);

        }

        /// <summary>
        /// The stops pop-up lists the stops; tapping one runs that stop's action. Rows follow the
        /// dictionary's enumeration order.
        /// </summary>
        public void ShowStops(string num, string sign, Dictionary<string, Action> stops)
        {
            THLogger.LogActivity();

            UIViewController controller = UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController();

            var popUp = new StopsPopUpViewController();
            // Added as a child first, as in ShowStopAlerts.
            controller.AddChildViewController(popUp);
            popUp.ShowInView(controller.View, true, num, sign, stops);
            
        }
    }
}
