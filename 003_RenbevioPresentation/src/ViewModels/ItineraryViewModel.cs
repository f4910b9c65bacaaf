using System;


using System.Reactive.Linq;
using System.Reactive.Disposables;
using Renbevio.Common;
using Renbevio.Business;
using Renbevio.Presentation.Reactions;
using Renbevio.Presentation.Framework;

using Renbevio.Client.User;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ItineraryViewModel : BaseViewModel
    {
        /// <summary>
        /// Trip summary values: duration, waiting time, walking amount and fare.
        /// </summary>
        public TimeSpan Duration { set => _duration = value; }

        public TimeSpan Waiting { set => _waiting = value; }

        public double Walking { set => _walking = value; }

        public int Fare { set => _fare = value; }

        void ExploreItinerary()
        {
            // Opens the detail page through the page action stack, passing this itinerary.
            PushAction(PageActions.ExploreItinerary(this));
        }

    }
}
