/*
 * Fixed English captions for the trip planner's walk, fare, transfers, wait, duration and arrival
 * fields and for its Go button, read straight from these constants.
 */
namespace Renbevio.IOS.Resources
{
    /// <summary>
    /// The captions of the trip planner's controls.
    /// </summary>
    public static class Message
    {
        public const string WalkingDistanceCaption = "Walk";

        public const string FareCaption = "Fare";

        public const string TransferNumberCaption = "Transfers";

        public const string WaitCaption = "Wait";

        public const string DurationCaption = "Duration";

        public const string ArrivalCaption = "Arrival";

        public const string NaviButtonCaption = "Go";
    }
}
