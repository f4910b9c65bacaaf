/*
 * Top-level autocomplete response: a status plus the list of Prediction suggestions, each of which
 * implements IPlaceId.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class PlaceAutocompleteResult
    {
        private ResultStatus status;

        /// <summary>
        /// Null until assigned, so check it before enumerating.
        /// </summary>
        private List<Prediction> predictions;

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

        public List<Prediction> Predictions
        {
            get
            {
                return this.predictions;
            }

            set
            {
                this.predictions = value;
            }
        }
    }
}
