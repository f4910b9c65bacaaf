/*
 * Shows six fixed report categories and the public questionnaires fetched from the transport
 * service, then sends the rider's answers through the report service. Prepare fills the categories
 * and an empty questionnaire list, and Initialize then starts the fetch. The fetch replaces
 * Questionnaires when its callback delivers them. Submitting adds each answer to the report
 * service once, tracked in _reported, and clears that record only after a successful send.
 */
using Renbevio.Presentation.Framework;
using Renbevio.Business.Mvvm;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using AppResources = Renbevio.Constants.Resources;

namespace Renbevio.Presentation.ViewModels
{
    public class ReportViewModel : BaseViewModel
    {
        readonly IReportService _reportService;

        /// <summary>
        /// The questions added to the report service; it keeps them when the server refuses.
        /// </summary>
        readonly HashSet<User_Feedback_Item> _reported = new HashSet<User_Feedback_Item>();

        public ReportViewModel(IReportService reportService)
        {
            _reportService = reportService;
            Submit = new MvxAsyncCommand(SendAnswers);
        }

        /// <summary>
        /// The navigation prepares the screen, as MvvmCross's Init did, then has the questionnaires
        /// fetched.
        /// </summary>
        public override void Prepare() { Init(); }

        public override Task Initialize()
        {
            // CollectData returns at once, so base initialization does not wait for the
            // questionnaires to arrive.
            CollectData(null);
            return base.Initialize();
        }

        public new List<ReportItemViewModel> Items { get => Get<List<ReportItemViewModel>>(); set => Set(value); }

        public void Init()
        {
            // Each category pairs a localized title with an image key.
            this.Items = new List<ReportItemViewModel>
            {
                new ReportItemViewModel {  Name = AppResources.QText_Global, ImageUrl = "Bus" },
                new ReportItemViewModel {  Name = AppResources.QText_Time, ImageUrl = "Time" },
                new ReportItemViewModel {  Name = AppResources.QText_Stop, ImageUrl = "GPS" },
                new ReportItemViewModel {  Name = AppResources.QText_BService, ImageUrl = "Worker" },
                new ReportItemViewModel {  Name = AppResources.QText_Driving, ImageUrl = "Driver" },
                new ReportItemViewModel {  Name = AppResources.QText_Routing, ImageUrl = "Route" },
            };
            // An empty list, rather than null, lets a submit before the fetch finishes add no
            // answers; SelectMany would throw on null.
            this.Questionnaires = new ObservableCollection<QuestionnaireViewModel>();
        }

        public bool IsLoading { get => Get<bool>(); private set => Set(value); }

        public ObservableCollection<QuestionnaireViewModel> Questionnaires { get => Get<ObservableCollection<QuestionnaireViewModel>>(); set => Set(value); }
        
        void CollectData(ReportItemViewModel item)
        {
            // The fetch runs on a started task that nothing awaits, so the caller goes on while it
            // loads.
            new Task(async () =>
            {
                try
                {
                    IsLoading = true;
                    // Questionnaires is replaced inside the callback. The continuation clears
                    // IsLoading whether the fetch succeeded or failed.
                    await PTService.Current.GetQuestionnaires(Questionnaire_Scopes.Public, (r) =>
                    {
                        this.Questionnaires = new ObservableCollection<QuestionnaireViewModel>(r.Select(i => new QuestionnaireViewModel
                        {
                            Name = i.Questionnaire_Name,
                            Description = i.Questionnaire_Description,
                            Id = i.Questionnaire_ID,
                            ImageUrl = i.Icon_URL,
                            Items = i.Questionnaire_Items.Select(q => new ReportItemViewModel(q)).ToList(),
                        }));
                    }).ContinueWith((t) =>
                    {
                        IsLoading = false;
                    });
                }
                catch
                {
                }
            }).Start();
        }

        public IMvxAsyncCommand Submit { get; }

        /// <summary>
        /// Sends the answers given to the questionnaires shown. When the server refuses them (a
        /// required question left unanswered), the rider is told, and they are sent again with the
        /// next try.
        /// </summary>
        async Task SendAnswers()
        {
            // The query is lazy, so each answer enters _reported just as it is handed to AddItem,
            // and duplicates are dropped because Add returns false. For example, answers A and B
            // are refused, then the rider answers C; on the next submit only C is added.
            foreach (var item in Questionnaires.SelectMany(q => q.Items).Select(i => i.Answer()).Where(i => i != null && _reported.Add(i)))
                _reportService.AddItem(item);
            // The send time is the moment of submitting. Refused answers stay in _reported, so
            // they are not added a second time.
            if (await _reportService.SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now }))
                _reported.Clear();
            else
                await ShowAlert(AppResources.QText_Refused);
        }
    }
}
