using Renbevio.Presentation.Framework;
using Renbevio.Business.Custom;
using Renbevio.Common;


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

        void TickersCollectionChanged(object sender, BoolEventArgs e)
        {
        }

        public int TickerIndex { get => Get<int>(); set => Set(value); }
    }
}
