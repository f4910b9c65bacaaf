namespace Renbevio.Presentation
{
    public static partial class Constants
    {
        /// <summary>
        /// The app's own questionnaire, about the rider's trip; the others are the operators'.
        /// </summary>
        public const int OurGlobalId = 1;

        public static bool CheckOurGlobalId(int id)
        {
            return id == OurGlobalId;
        }
    }
}
