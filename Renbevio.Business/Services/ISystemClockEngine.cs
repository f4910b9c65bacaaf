/*
 * Exposes a single MinuteChanged event with plain EventArgs and no methods.
 */
using System;

namespace Renbevio.Business.Services
{
    public interface ISystemClockEngine
    {
        event EventHandler MinuteChanged;
    }
}
