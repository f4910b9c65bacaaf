using System;

namespace Renbevio.Business.Monitoring
{
    /// <summary>
    /// Every other property is write-only from outside, so a result is filled in by callers and
    /// read back only inside this class.
    /// </summary>
    public class MonitoringResult
    {
        private bool _success;

        public MonitoringResult()
        {
        }

        public int TestMaxFails { set; private get; }
        public int FailCount { set; private get; }
        public int TotalFails { set; private get; }
        public string ErrorMsg { set; private get; }
        public string Method { set; private get; }
        public string TargetServer { set; private get; }
        public string TargetDB { set; private get; }
        public bool MaxFailureReached { set; private get; }
        /// <summary>
        /// The only readable member; its setter is private, so callers can read the time but never
        /// set it.
        /// </summary>
        public DateTime MonitoringTime { private set; get; }
        public bool IsInFailure { set; private get; }
        public bool BackToNormal { set; private get; }
        /// <summary>
        /// Backed by an explicit field rather than an auto property.
        /// </summary>
        public bool Success { set { _success = value; } private get { return _success; } }
    }
}
