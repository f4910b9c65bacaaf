/*
 * Drives the survey screen and the feedback pop-up through the running iOS program, and checks
 * both what they show and what the transit server stores. OpenSurvey logs in, opens the survey
 * screen and waits for its questionnaires; OpenFeedback reaches the pop-up from the home menu
 * without logging in. Tests count the server's stored answers before acting, wait for the count to
 * grow, then inspect the item IDs and values of the last answer. Each test's instance stops the
 * main loop when disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Foundation;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.IOS;
using Renbevio.IOS.Controls.BasicControls;
using Renbevio.IOS.ViewControllers.SurveyViewController;
using Renbevio.IOS.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The survey screen and the feedback pop-up, driven on the screens of the program started as
    /// iOS starts it, against the transit server stand-in.
    /// </summary>
    public class SurveyScreensTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Kept to read the answers that the server stored.
        /// </summary>
        readonly TransitServerFixture _server;

        public SurveyScreensTests(TransitServerFixture server)
        {
            _server = server;
        }

        public void Dispose()
        {
            MainLoop.Stop(Wait);
        }

        /// <summary>
        /// Logs in with the first user of the server's data, then opens the survey screen once its
        /// two questionnaires are listed.
        /// </summary>
        static HomeSurveyController OpenSurvey()
        {
            AppHost.Start();
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            // The fields are filled and the button tapped in one main-loop call, so the login
            // starts with both values in place.
            MainLoop.Invoke(() =>
            {
                Outlets.Get<UITextField>(login, "txtEmail").TypeText("anna@renbevio.test");
                Outlets.Get<UITextField>(login, "txtPassword").TypeText("tram-2026");
                Outlets.Get<UIButton>(login, "btnLogin").Tap();
            });
            UIWindow.WaitForShown<HomeViewController>(Wait);
            // After the home screen shows, the test waits for the container holding it and opens
            // the survey screen from there.
            var survey = AppHost.Show<HomeSurveyController>(UIWindow.WaitForShown<HomeContainerViewController>(Wait), "btnHomeChat");
            // Two listed questionnaires mean that the server's data has loaded.
            AppHost.Until(() => Questionnaires(survey).Length == 2);
            return survey;
        }

        static UITableViewCell[] Questionnaires(HomeSurveyController survey)
        {
            // Each questionnaire is a cell whose own table lists its questions as cells, which
            // Questions reads.
            return Outlets.Get<UITableView>(survey, "tableView").Cells.ToArray();
        }

        static UITableViewCell[] Questions(UITableViewCell questionnaire)
        {
            return Outlets.Get<UITableView>(questionnaire, "tableItems").Cells.ToArray();
        }

        static string Title(UITableViewCell cell)
        {
            return Outlets.Get<UILabel>(cell, "lblTitle").Text;
        }

        [Fact]
        public void SurveyScreenListsTheServersQuestionnairesWithTheirQuestions()
        {
            var survey = OpenSurvey();

            MainLoop.Invoke(() =>
            {
                var questionnaires = Questionnaires(survey);
                Assert.Equal(new[] { "Your ride", "Agency feedback" }, questionnaires.Select(Title));
                var ride = Questions(questionnaires[0]);
                Assert.Equal(new[] { "About your ride", "How was your ride?", "Was the vehicle on time?", "Which line did you ride?", "Anything else?" }, ride.Select(Title));
                // Each kind of question is expected to get its own cell class, in the order the
                // questions are listed.
                Assert.Equal(new[] { typeof(SurveyHeaderCell), typeof(SurveyStarsCell), typeof(SurveyYESNOCell), typeof(SurveySelectionCell), typeof(SurveyFreeTextCell) }, ride.Select(c => c.GetType()));
                // ride[3] is the selection question; its options table lists the three lines.
                Assert.Equal(new[] { "12", "7", "T3" }, Outlets.Get<UITableView>(ride[3], "tableOptions").Cells.Select(Title));
                Assert.Equal(new[] { "What should we improve?", "Your suggestion" }, Questions(questionnaires[1]).Select(Title));
            });
            // Checked outside Invoke, so an exception raised by any earlier main-loop work fails
            // the test.
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void AnswersGivenOnTheScreenAreSubmittedAndStoredOnTheServerAndFeedbackSentMeanwhileLeavesThem()
        {
            var survey = OpenSurvey();
            // The count is taken first because the server's answers persist across the tests of
            // the class.
            var stored = _server.Service.Answers.Count;

            MainLoop.Invoke(() =>
            {
                var ride = Questions(Questionnaires(survey)[0]);
                // Option row 1 is expected to be stored as value 1 for item 14 at the end.
                Outlets.Get<UITableView>(ride[3], "tableOptions").SelectRow(NSIndexPath.FromRowSection(1, 0));
                Outlets.Get<UITextField>(ride[4], "txtContent").TypeText("Clean and quick");
                // The second questionnaire's first question takes two options, rows 0 and 3, which
                // are later stored as item 21's values.
                var improve = Outlets.Get<UITableView>(Questions(Questionnaires(survey)[1])[0], "tableOptions");
                improve.SelectRow(NSIndexPath.FromRowSection(0, 0));
                improve.SelectRow(NSIndexPath.FromRowSection(3, 0));
                // The rating is still unset when this submit is tapped.
                Outlets.Get<UIButton>(survey, "btnSubmit").Tap();
            });

            // The ride's rating is required: the answers are refused and kept for the next try.
            var refused = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController a && a.Message == Renbevio.Constants.Resources.QText_Refused, Wait);
            MainLoop.Invoke(() => refused.TapAction("OK"));

            // Feedback sent meanwhile from the menu holds only its own category.
            AppHost.Menu(UIWindow.WaitForShown<HomeContainerViewController>(Wait), "Feedback");
            var popUp = UIWindow.WaitForShown<SurveyPopUpViewController>(Wait);
            MainLoop.Invoke(() =>
            {
                // The category list is the only collection view inside the pop-up's view; item 1
                // is expected to be sent as item 2.
                Outlets.Get<UIView>(popUp, "feedbackPopUpView").Subviews.OfType<UICollectionView>().Single().SelectItem(NSIndexPath.FromItemSection(1, 0));
                Outlets.Get<UIButton>(popUp, "btnSubmit").Tap();
            });
            AppHost.Until(() => _server.Service.Answers.Count == stored + 1);
            // Only the category is stored, and none of the survey answers given so far.
            Assert.Equal(new[] { 2 }, _server.Service.Answers.Last().Items.Select(i => i.Item_ID));

            MainLoop.Invoke(() =>
            {
                var ride = Questions(Questionnaires(survey)[0]);
                // Star index 3, the fourth star, is expected to store a rating of 4.
                Outlets.Get<RatingStarsView>(ride[1], "viewStars").Stars[3].Tap();
                Outlets.Get<UISwitch>(ride[2], "switchYesNo").Tap();
                // Tapping the switch turns it on, so the label reads Yes, which is stored as 1.
                Assert.Equal("Yes", Outlets.Get<UILabel>(ride[2], "lblYesNo").Text);
                Outlets.Get<UIButton>(survey, "btnSubmit").Tap();
            });

            AppHost.Until(() => _server.Service.Answers.Count == stored + 2);
            var answers = _server.Service.Answers.Last().Items.ToDictionary(i => i.Item_ID);
            Assert.Equal(new[] { 12, 13, 14, 15, 21 }, answers.Keys.OrderBy(k => k));
            Assert.Equal(new[] { 4 }, answers[12].Int_Values);
            Assert.Equal(new[] { 1 }, answers[13].Int_Values);
            Assert.Equal(new[] { 1 }, answers[14].Int_Values);
            Assert.Equal("Clean and quick", answers[15].Text_Value);
            Assert.Equal(new[] { 0, 3 }, answers[21].Int_Values);
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        /// <summary>
        /// The rider skips the login and opens the feedback pop-up from the home's menu.
        /// </summary>
        static SurveyPopUpViewController OpenFeedback()
        {
            AppHost.Menu(AppHost.Home(), "Feedback");
            return UIWindow.WaitForShown<SurveyPopUpViewController>(Wait);
        }

        [Fact]
        public void FeedbackFromTheMenuSendsTheChosenCategoryAndTextToTheServer()
        {
            var stored = _server.Service.Answers.Count;
            var popUp = OpenFeedback();

            MainLoop.Invoke(() =>
            {
                var categories = Outlets.Get<UIView>(popUp, "feedbackPopUpView").Subviews.OfType<UICollectionView>().Single();
                // All 27 categories are present as cells at once.
                Assert.Equal(27, categories.Cells.Count);
                Assert.Equal("Delays and cancellations", ((SurveyQuestionViewCell)categories.Cells[0]).lblTitle.Text);
                categories.SelectItem(NSIndexPath.FromItemSection(1, 0));
                // Picking a category hides the list.
                Assert.True(categories.Hidden);
                Outlets.Get<UITextView>(popUp, "txtFieldQuestion").TypeText("The sign says line 7");
                Outlets.Get<UIButton>(popUp, "btnSubmit").Tap();
            });

            AppHost.Until(() => _server.Service.Answers.Count == stored + 1);
            var sent = _server.Service.Answers.Last();
            Assert.Equal(2, sent.Items.Single().Item_ID);
            Assert.Equal("The sign says line 7", sent.Comments);
            // After sending, the pop-up's view is expected to be removed from its superview.
            Assert.Null(MainLoop.Invoke(() => popUp.View.Superview));
        }

        [Fact]
        public void FeedbackCategoryPickedAfterAMemoryWarningIsSent()
        {
            var stored = _server.Service.Answers.Count;
            var popUp = OpenFeedback();

            MainLoop.Invoke(() =>
            {
                // The memory warning comes before the pick, and the selection made after it must
                // still reach the server.
                popUp.DidReceiveMemoryWarning();
                Outlets.Get<UIView>(popUp, "feedbackPopUpView").Subviews.OfType<UICollectionView>().Single().SelectItem(NSIndexPath.FromItemSection(1, 0));
                Outlets.Get<UIButton>(popUp, "btnSubmit").Tap();
            });

            AppHost.Until(() => _server.Service.Answers.Count == stored + 1);
            // The same category index as in the test above gives the same item ID, 2.
            Assert.Equal(2, _server.Service.Answers.Last().Items.Single().Item_ID);
        }
    }
}
