using Renbevio.Common;
using Renbevio.Common.Google;
using Renbevio.Common.Utils;
using Renbevio.Sqlite;
using Newtonsoft.Json;
using System.IO;
using System.Reactive.Linq;
using TripPlanner;

namespace Renbevio.Business.Services
{
    public class PlannerService : IPlannerService
    {
        /// <summary>
        /// Async SQLite connection through which saved trips are read and written.
        /// </summary>
        private ISQLiteAsyncConnection _cnx;
        /// <summary>
        /// Held reader over planner content; a StreamReader is disposable, so its lifetime follows
        /// whoever opens it.
        /// </summary>
        private StreamReader _content;

        public PlannerService() { }
    }
}
