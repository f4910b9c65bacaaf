namespace Renbevio.Business.Mvvm
{
    /// <summary>
    /// Whose questionnaires are asked for; the server asks every rider the same (public) ones.
    /// </summary>
    public enum Questionnaire_Scopes
    {
        Public
    }
}
