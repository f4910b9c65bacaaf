using Renbevio.Presentation.Framework;
using Renbevio.Business.Mvvm;
using Renbevio.Client.Transport.Questionnaire;
using Renbevio.Client.User;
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
        public void Init()
        {
            // Six fixed report categories in display order, each with a title resource and an
            // image key.
            this.Items = new List<ReportItemViewModel>
            {
                new ReportItemViewModel {  Title = AppResources.QText_Global, Image = "Bus" },
                new ReportItemViewModel {  Title = AppResources.QText_Time, Image = "Time" },
                new ReportItemViewModel {  Title = AppResources.QText_Stop, Image = "GPS" },
                new ReportItemViewModel {  Title = AppResources.QText_BService, Image = "Worker" },
                new ReportItemViewModel {  Title = AppResources.QText_Driving, Image = "Driver" },
                new ReportItemViewModel {  Title = AppResources.QText_Routing, Image = "Route" },
            };
            this.Questionnaires = new ObservableCollection<QuestionnaireViewModel>();
        }

        public bool IsLoading { get; private set; }

        public ObservableCollection<QuestionnaireViewModel> Questionnaires { get => Get<ObservableCollection<QuestionnaireViewModel>>(); set => Set(value); }
        
        void CollectData(ReportItemViewModel item)
        {
            // The task is created and started by hand; the async lambda makes it finish at its
            // first await, so callers cannot wait for the fetch.
            new Task(async () =>
            {
                try
                {
                    // IsLoading has a plain auto-property, so setting it raises no change
                    // notification for bindings.
                    IsLoading = true;
                    await PTService.Current.GetQuestionnaires(Questionnaire_Scopes.Public, null, null, "", (r) =>
                    {
                        this.Questionnaires = new ObservableCollection<QuestionnaireViewModel>(r.data.Select(i => new QuestionnaireViewModel
                        {
                            Title = i.title,
                            Content = i.content,
                            BusNo = i.bus_no,
                            RouteName = i.route,
                            StopName = i.stop_desp,
                            CreateTime = System.DateTime.Now.AddSeconds(System.TimeSpan.Parse(i.create_time).TotalSeconds),
                            IsForwarded = !string.IsNullOrEmpty(i.bus_label),
                        }));
                    }).ContinueWith((t) =>
                    {
                        // Runs after the request task ends whether it succeeded or failed, so the
                        // loading flag is always cleared.
                        IsLoading = false;
                    });
                }
                catch
                {
                }
            }).Start();
        }
    }
}
