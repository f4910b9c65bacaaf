/*
 * Keeps a copy of the user service's tickers. When the user service reports an update, it fetches
 * them again and raises TickersCollectionChanged on the main thread.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Base;
using Renbevio.Business.BP;
using Renbevio.Client.User;
using Renbevio.Common;

namespace Renbevio.Business.Services
{
	public class TickersService : MvxMainThreadDispatchingObject, ITickerService
	{
        public List<Msg_Ticker> Tickers;
        public event EventHandler<BoolEventArgs> TickersCollectionChanged;
		private readonly IUserService _userService;

		public TickersService(IUserService userService)
		{
			_userService = userService;
			_userService.TickersUpdated += (sender, e) =>
			{
				// The list is replaced on the raising thread before the event is dispatched, so
				// handlers on the main thread read the refreshed list.
				Tickers = _userService.GetTickers();
				InvokeOnMainThread(() => TickersCollectionChanged?.Invoke(this, e));
			};
		}

		/// <summary>
		/// The tickers the user service last fetched.
		/// </summary>
		public List<Msg_Ticker> GetTickers()
		{
			Tickers = _userService.GetTickers();
			return Tickers;
		}
	}
}
