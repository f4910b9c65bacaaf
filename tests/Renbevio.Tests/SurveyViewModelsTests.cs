using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.Presentation;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The survey screen: the server's questionnaires listed, answered and submitted, through the
    /// view models built as the navigation builds them, over the real services and the transit
    /// server stand-in.
    /// </summary>
    public class SurveyViewModelsTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;
        readonly MessagesDouble _alerts = DispatchProxy.Create<IMessageService, MessagesDouble>() as MessagesDouble;

        public SurveyViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, null));
            Mvx.IoCProvider.RegisterSingleton<IMessageService>((IMessageService)(object)_alerts);
        }

        static async Task Until(Func<bool> done)
        {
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
            var report = Mvx.IoCProvider.IoCConstruct<ReportViewModel>();
            report.Prepare();
            await report.Initialize();
            await Until(() => !report.IsLoading && report.Questionnaires.Count == 2);
            return report;
        }

        static ReportItemViewModel Question(ReportViewModel report, string text)
        {
            return report.Questionnaires.SelectMany(q => q.Items).Single(i => i.Name == text);
        }

        static void Choose(ReportItemViewModel question, string option)
        {
            question.SelectItem.Execute(question.SelectionItems.Single(s => s.TextData == option));
        }

        [Fact]
        public async Task SurveyListsTheServersQuestionnairesWithTheirQuestions()
        {
            var report = await ShowSurvey();

            Assert.Equal(new[] { "Your ride", "Agency feedback" }, report.Questionnaires.Select(q => q.Name));
            Assert.Equal(new[] { "About your ride", "How was your ride?", "Was the vehicle on time?", "Which line did you ride?", "Anything else?" },
                report.Questionnaires[0].Items.Select(i => i.Name));
            Assert.Equal(new[] { "12", "7", "T3" }, Question(report, "Which line did you ride?").SelectionItems.Select(s => s.TextData));
            Assert.Equal(new[] { "What should we improve?", "Your suggestion" }, report.Questionnaires[1].Items.Select(i => i.Name));
        }

        [Fact]
        public async Task AnswersGivenAreSubmittedAndStoredOnTheServer()
        {
            var report = await ShowSurvey();
            var stored = _fixture.Service.Answers.Count;

            Question(report, "How was your ride?").Rating = 4;
            Question(report, "Was the vehicle on time?").YesNo = true;
            Choose(Question(report, "Which line did you ride?"), "7");
            Choose(Question(report, "Which line did you ride?"), "T3");
            Question(report, "Anything else?").FreeText = "  Clean and quick ";
            Choose(Question(report, "What should we improve?"), "Punctuality");
            Choose(Question(report, "What should we improve?"), "Safety");
            await report.Submit.ExecuteAsync();

            var answers = _fixture.Service.Answers.Skip(stored).Single().Items.ToDictionary(i => i.Item_ID);
            Assert.Equal(new[] { 12, 13, 14, 15, 21 }, answers.Keys.OrderBy(k => k));
            Assert.Equal(new[] { 4 }, answers[12].Int_Values);
            Assert.Equal(new[] { 1 }, answers[13].Int_Values);
            Assert.Equal(new[] { 2 }, answers[14].Int_Values);
            Assert.Equal("Clean and quick", answers[15].Text_Value);
            Assert.Equal(new[] { 0, 3 }, answers[21].Int_Values);
            Assert.Empty(_alerts.Shown);
        }

        [Fact]
        public async Task ARequiredQuestionLeftUnansweredIsRefusedAndTheRiderTold()
        {
            var report = await ShowSurvey();
            var stored = _fixture.Service.Answers.Count;

            Question(report, "Was the vehicle on time?").YesNo = false;
            Question(report, "Anything else?").FreeText = "Late again";
            await report.Submit.ExecuteAsync();

            Assert.Equal(stored, _fixture.Service.Answers.Count);
            Assert.Equal(new[] { Renbevio.Constants.Resources.QText_Refused }, _alerts.Shown);

            Question(report, "How was your ride?").Rating = 2;
            await report.Submit.ExecuteAsync();

            var answers = _fixture.Service.Answers.Skip(stored).Single().Items;
            Assert.Equal(new[] { 12, 13, 15 }, answers.Select(i => i.Item_ID).OrderBy(i => i));
            Assert.Equal(new[] { 0 }, answers.Single(i => i.Item_ID == 13).Int_Values);
            Assert.Single(_alerts.Shown);
        }
    }
}
