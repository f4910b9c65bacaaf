/*
 * Checks the rule on required questions through ReportViewModel alone, without screens. A survey
 * that is missing a required answer must not be sent, and the rider must be alerted; the same
 * survey must go through once it is completed. Each test's instance resets the shared fixture. It
 * also registers a fresh navigation service and a recording message service in the container
 * before the view model is built from it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Presentation;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The survey screen's rule on required questions, through the view model built as the
    /// navigation builds it, over the real services and the transit server stand-in.
    /// </summary>
    public class SurveyViewModelsTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;
        /// <summary>
        /// DispatchProxy.Create returns an object that implements IMessageService and is itself a
        /// MessagesDouble, so one instance both records the messages and serves as the registered
        /// service.
        /// </summary>
        readonly MessagesDouble _alerts = DispatchProxy.Create<IMessageService, MessagesDouble>() as MessagesDouble;

        public SurveyViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            // Registered so that the view model's constructor can be given a navigation service;
            // it is built with null arguments.
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, null));
            Mvx.IoCProvider.RegisterSingleton<IMessageService>((IMessageService)(object)_alerts);
        }

        static async Task Until(Func<bool> done)
        {
            // Polls up to 100 times, 100 ms apart, about 10 seconds in all, then asserts once more
            // so that a timeout fails the test.
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The survey screen as the navigation opens it: prepared, initialized, its questionnaires
        /// loaded.
        /// </summary>
        static async Task<ReportViewModel> ShowSurvey()
        {
            // IoCConstruct fills the constructor's parameters from the container, including the
            // two services registered in the test's constructor.
            var report = Mvx.IoCProvider.IoCConstruct<ReportViewModel>();
            report.Prepare();
            await report.Initialize();
            await Until(() => !report.IsLoading && report.Questionnaires.Count == 2);
            return report;
        }

        static ReportItemViewModel Question(ReportViewModel report, string text)
        {
            // Searches the items of every questionnaire; Single throws if the text matches none of
            // them or more than one.
            return report.Questionnaires.SelectMany(q => q.Items).Single(i => i.Name == text);
        }

        [Fact]
        public async Task ARequiredQuestionLeftUnansweredIsRefusedAndTheRiderTold()
        {
            var report = await ShowSurvey();
            var stored = _fixture.Service.Answers.Count;

            Question(report, "Was the vehicle on time?").YesNo = false;
            Question(report, "Anything else?").FreeText = "Late again";
            // The rating is still unset at this submit.
            await report.Submit.ExecuteAsync();

            // Nothing reaches the server, and exactly one alert, the refusal text, is shown.
            Assert.Equal(stored, _fixture.Service.Answers.Count);
            Assert.Equal(new[] { Renbevio.Constants.Resources.QText_Refused }, _alerts.Shown);

            Question(report, "How was your ride?").Rating = 2;
            await report.Submit.ExecuteAsync();

            // Exactly one new answer is expected, holding items 12, 13 and 15; the unanswered
            // selection question is left out, and false is stored as 0 for item 13.
            var answers = _fixture.Service.Answers.Skip(stored).Single().Items;
            Assert.Equal(new[] { 12, 13, 15 }, answers.Select(i => i.Item_ID).OrderBy(i => i));
            Assert.Equal(new[] { 0 }, answers.Single(i => i.Item_ID == 13).Int_Values);
            // The successful submit adds no alert.
            Assert.Single(_alerts.Shown);
        }
    }
}
