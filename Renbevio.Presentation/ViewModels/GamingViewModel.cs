using System;
using System.Collections.Generic;
using Renbevio.Client.Configuration;
using Renbevio.Presentation.Events;
using Renbevio.Presentation.Framework;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// The game page, served by the transit server.
    /// </summary>
    public class GamingViewModel : BaseViewModel
    {
        readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        /// <summary>
        /// The address of path on the transit server.
        /// </summary>
        public string GetURLRequest(string path)
        {
            var server = new Uri(ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol"));
            return new Uri(server, path).ToString();
        }

        public EventStream<T> Events<T>()
        {
            if (!_events.TryGetValue(typeof(T), out var events))
            {
                _events[typeof(T)] = events = new EventStream<T>();
            }
            return (EventStream<T>)events;
        }
    }
}
