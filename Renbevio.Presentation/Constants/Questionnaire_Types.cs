namespace Renbevio.Constants
{
    /// <summary>
    /// The kinds of questionnaire the categories stand for. The transit server's questionnaires
    /// (Questionnaire.Questionnaire_Types) are only surveys or agency feedback, so none is given
    /// one of these yet.
    /// </summary>
    public enum Questionnaire_Types
    {
        Driving,
        Overall,
        Routing,
        Service,
        Stop,
        Time
    }
}
