/*
 * Exposes ticker messages as a synchronous List<Msg_Ticker>, plus a TickersCollectionChanged event
 * that carries BoolEventArgs.
 */
using System;
using System.Collections.Generic;
using Renbevio.Client.User;
using Renbevio.Common;

namespace Renbevio.Business.Services
{
    public interface ITickerService
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Msg_Ticker> GetTickers();


        event EventHandler<BoolEventArgs> TickersCollectionChanged;

    }
}
