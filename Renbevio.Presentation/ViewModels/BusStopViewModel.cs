/*
 * Holds what a bus stop row shows: name, number, three hour entries, distance as text and as a
 * number, alerts, a favourite flag and a compass heading. Initialize and ResetInterval both set
 * _interval to Constants.BackgroundInterval times 2000, and RefreshInfos has an empty body.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;

namespace Renbevio.Presentation.ViewModels
{
    public class BusStopViewModel : BaseViewModel
    {
        private void Initialize()
        {
            // For example, a BackgroundInterval of 3 gives 6000.
            _interval = Constants.BackgroundInterval * 2000;
        }

        public string Name { set; get; }

        public string Num { set; get; }

        public HourObject Hour1 { set; get; }

        public HourObject Hour2 { set; get; }

        public HourObject Hour3 { set; get; }

        public string Distance { set; get; }

        public double NumDistance { set; get; }

        public bool IsVisible { set; get; }

        public List<string> LstAlerts { set; get; }

        public bool IsFavorite { set; get; }

        /// <summary>
        /// The compass sector, in eighths clockwise from north, in which the stop lies.
        /// </summary>
        public int Heading { set; get; }

        /// <summary>
        /// The name of the Heading sector.
        /// </summary>
        public string HeadingName { set; get; }

        public void RefreshInfos()
        {
        }

        private int _interval;

        private void ResetInterval()
        {
            // Gives the same value as Initialize.
            _interval = Constants.BackgroundInterval * 2000;
        }
    }
}
