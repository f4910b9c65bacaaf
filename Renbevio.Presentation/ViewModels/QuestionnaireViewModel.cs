/*
 * Holds a questionnaire's feedback category as a bindable Type, on top of what
 * FeedbackItemViewModel provides. The private, write-only QType translates the service's
 * Questionnaire_Types into the app's FeedbackType as it is assigned. Reading back only goes
 * through Type.
 */
using Renbevio.Constants;
using Renbevio.Presentation.Framework;

namespace Renbevio.Presentation.ViewModels
{
    public class QuestionnaireViewModel : FeedbackItemViewModel
    {
        public FeedbackType Type { get => Get<FeedbackType>(); set => Set(value); }

        /// <summary>
        /// Maps the service questionnaire type onto the app's feedback type; an unlisted value
        /// leaves Type as it was.
        /// </summary>
        Questionnaire_Types QType
        {
            set
            {
                switch (value)
                {
                    case Questionnaire_Types.Driving:
                        Type = FeedbackType.Driving;
                        break;
                    case Questionnaire_Types.Overall:
                        Type = FeedbackType.Overall;
                        break;
                    case Questionnaire_Types.Routing:
                        Type = FeedbackType.Routing;
                        break;
                    // Service and Stop map to the bus-prefixed names. Driving, Overall, Routing
                    // and Time keep the same name.
                    case Questionnaire_Types.Service:
                        Type = FeedbackType.BusService;
                        break;
                    case Questionnaire_Types.Stop:
                        Type = FeedbackType.BusStop;
                        break;
                    case Questionnaire_Types.Time:
                        Type = FeedbackType.Time;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
