using System;

namespace Renbevio.Common.Utils
{
    /// <summary>
    /// Trip-planning request. Every property has only a setter, so values go in but are read back
    /// only through the private fields.
    /// </summary>
    public class TripPlannerRequest
    {
        #region Private Properties
        private XYComponent from;
        private XYComponent to;
        /// <summary>
        /// When true, Time is the arrival time; otherwise the departure time.
        /// </summary>
        private Boolean arriveBy;
        private int maxWalk;
        /// <summary>
        /// Date and Time are kept as strings; no format is checked when they are set.
        /// </summary>
        private String date;
        private String time;
        private Boolean wheelChair;
        /// <summary>
        /// Several modes can be set at once. A null array is stored as null.
        /// </summary>
        private String[] mode;
        #endregion

        #region Public Property
        public XYComponent From
        {
            set
            {
                this.from = value;
            }
        }

        public XYComponent To
        {
            set
            {
                this.to = value;
            }
        }

        public Boolean ArriveBy
        {
            set
            {
                this.arriveBy = value;
            }
        }

        public Int32 MaxWalk
        {
            set
            {
                this.maxWalk = value;
            }
        }

        public String Date
        {
            set
            {
                this.date = value;
            }
        }

        public String Time
        {
            set
            {
                this.time = value;
            }
        }

        public Boolean WheelChair
        {
            set
            {
                this.wheelChair = value;
            }
        }

        public String[] Mode
        {
            set
            {
                this.mode = value;
            }
        }
        #endregion
    }
}
