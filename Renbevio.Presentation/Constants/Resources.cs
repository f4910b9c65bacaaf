namespace Renbevio.Constants
{
    /// <summary>
    /// The survey screen's texts.
    /// </summary>
    public static class Resources
    {
        public const string QText_Global = "Overall";
        public const string QText_Time = "Time";
        public const string QText_Stop = "Stop";
        public const string QText_BService = "Bus service";
        public const string QText_Driving = "Driving";
        public const string QText_Routing = "Routing";

        /// <summary>
        /// Shown when the server refuses the answers.
        /// </summary>
        public const string QText_Refused = "Your answers could not be sent: please answer every required question.";
    }
}
