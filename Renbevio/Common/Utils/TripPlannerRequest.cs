/*
 * Collects the inputs of a trip-planning request in one mutable object: the From and To endpoints,
 * an ArriveBy flag, a walking limit, date and time text, a WheelChair flag and a list of modes.
 * Nothing is validated or converted on assignment. Members that are never set keep their C#
 * defaults: false for the flags, 0 for MaxWalk and null for the rest.
 */
using System;

namespace Renbevio.Common.Utils
{
    /// <summary>
    /// Trip-planning request.
    /// </summary>
    public class TripPlannerRequest
    {
        #region Private Properties
        private XYComponent from;
        private XYComponent to;
        private Boolean arriveBy;
        /// <summary>
        /// Defaults to 0 when never set; any int, including a negative one, is accepted.
        /// </summary>
        private int maxWalk;
        /// <summary>
        /// Date and Time are kept as free text; no format is parsed or checked here.
        /// </summary>
        private String date;
        private String time;
        private Boolean wheelChair;
        /// <summary>
        /// Null until assigned; the array is stored by reference, so later changes to the caller's
        /// array show up here.
        /// </summary>
        private String[] mode;
        #endregion

        #region Public Property
        public XYComponent From
        {
            get
            {
                return this.from;
            }

            set
            {
                this.from = value;
            }
        }

        public XYComponent To
        {
            get
            {
                return this.to;
            }

            set
            {
                this.to = value;
            }
        }

        public Boolean ArriveBy
        {
            get
            {
                return this.arriveBy;
            }

            set
            {
                this.arriveBy = value;
            }
        }

        public Int32 MaxWalk
        {
            get
            {
                return this.maxWalk;
            }

            set
            {
                this.maxWalk = value;
            }
        }

        public String Date
        {
            get
            {
                return this.date;
            }

            set
            {
                this.date = value;
            }
        }

        public String Time
        {
            get
            {
                return this.time;
            }

            set
            {
                this.time = value;
            }
        }

        public Boolean WheelChair
        {
            get
            {
                return this.wheelChair;
            }

            set
            {
                this.wheelChair = value;
            }
        }

        public String[] Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }
        #endregion
    }
}
