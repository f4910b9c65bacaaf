/*
 * Keeps a bindable list of ticker rows in step with a ticker service taken from the IoC container.
 * The constructor subscribes to the service's change event and then fills the list once itself, so
 * rows exist before any change is raised. Each later event rebuilds the whole list from the
 * service's current tickers.
 */
using Renbevio.Presentation.Framework;
using Renbevio.Business.Custom;
using Renbevio.Common;
using Renbevio.Business.Services;
using MvvmCross;
using System.Linq;


namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Base for pages that rotate a set of tickers; TickerIndex tracks the one shown.
    /// </summary>
    public abstract class PageTickerViewModel : PageViewModel
    {
        public ObservableCollectionEx<TickerViewModel> Tickers
        {
            get => Get<ObservableCollectionEx<TickerViewModel>>(); set => Set(value);
        }

        readonly ITickerService _tickerService;

        protected PageTickerViewModel()
        {
            _tickerService = Mvx.IoCProvider.Resolve<ITickerService>();
            _tickerService.TickersCollectionChanged += TickersCollectionChanged;
            // Must exist before the fill below, which writes into it.
            Tickers = new ObservableCollectionEx<TickerViewModel>();
            // The handler ignores its arguments; this call only performs the first fill.
            TickersCollectionChanged(this, new BoolEventArgs(true));
        }

        /// <summary>
        /// Shows the tickers the ticker service holds now.
        /// </summary>
        void TickersCollectionChanged(object sender, BoolEventArgs e)
        {
            // Each service ticker becomes a new row carrying its ID as text, its text, URL and
            // colour, and the complete list replaces the previous rows.
            Tickers.RecreateCollection(_tickerService.GetTickers().Select(t => new TickerViewModel
            {
                Id = t.Ticker_ID.ToString(),
                Description = t.Ticker_Text,
                Adress = t.Ticker_Url,
                HexaColor = t.Ticker_Color
            }).ToList());
        }

        /// <summary>
        /// Nothing here adjusts it when the list is rebuilt.
        /// </summary>
        public int TickerIndex { get => Get<int>(); set => Set(value); }
    }
}
