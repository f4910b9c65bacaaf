namespace Renbevio.Constants
{
    /// <summary>
    /// What a rider's feedback is about (the survey screen's six categories), or whom it goes
    /// to: the app (a user's trip) or the operator.
    /// </summary>
    public enum FeedbackType
    {
        Overall,
        Time,
        BusStop,
        BusService,
        Driving,
        Routing,
        User_Trip_Feedback,
        Operator_Trip_Feedback
    }
}
