/*
 * Top-level directions response: a status plus the routes, where each Route holds its legs and
 * each Leg its steps.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class DirectionResult
    {
        /// <summary>
        /// Null until assigned or filled by a deserializer, so readers should check it before
        /// iterating.
        /// </summary>
        private List<Route> routes;

        private ResultStatus status;

        public List<Route> Routes
        {
            get
            {
                return this.routes;
            }

            set
            {
                this.routes = value;
            }
        }

        public ResultStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }
    }
}
