using System;
using System.Threading.Tasks;

namespace Renbevio.Business.Monitoring
{
    /// <summary>
    /// The outcome of one monitoring check.
    /// </summary>
    public class MonitoringResult
    {
        private bool _success;

        public MonitoringResult()
        {
        }

        public int TestMaxFails { get; set; }
        public int FailCount { get; set; }
        public int TotalFails { get; set; }
        public string ErrorMsg { get; set; }
        public string Method { get; set; }
        public string TargetServer { get; set; }
        public string TargetDB { get; set; }
        public bool MaxFailureReached { get; set; }
        /// <summary>
        /// When the check ran; its setter is private, so callers can read the time but never set
        /// it.
        /// </summary>
        public DateTime MonitoringTime { private set; get; }

        /// <summary>
        /// The check's outcome as one line: its method, then OK or why it failed.
        /// </summary>
        public MonitoringRequestResult[] Results => new[] { new MonitoringRequestResult { Result = Method + " " + (Success ? "OK" : "FAILED " + ErrorMsg) } };

        /// <summary>
        /// Runs check and records when, and whether it succeeded or why it failed.
        /// </summary>
        public async Task Run(Func<Task<bool>> check)
        {
            MonitoringTime = DateTime.Now;
            try
            {
                Success = await check();
            }
            catch (Exception ex)
            {
                Success = false;
                ErrorMsg = ex.Message;
            }
        }
        public bool IsInFailure { get; set; }
        public bool BackToNormal { get; set; }
        /// <summary>
        /// Backed by an explicit field rather than an auto property.
        /// </summary>
        public bool Success { set { _success = value; } get { return _success; } }
    }
}
