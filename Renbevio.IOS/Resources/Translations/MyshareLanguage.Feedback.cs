/*
 * Fixed English texts for the feedback pop-up: its header, title and question, its cancel and
 * submit buttons, and one caption per complaint category. The class is partial, so these constants
 * share one member list with the other parts of MyshareLanguage. A name repeated in another part
 * stops the build.
 */
namespace Renbevio.IOS.Resources.Translations
{
    /// <summary>
    /// The texts of the feedback pop-up and its complaint categories.
    /// </summary>
    public static partial class MyshareLanguage
    {
        /// <summary>
        /// These are the pop-up's own labels. cancel and submit are plain names, so another part
        /// that wants a different cancel text needs a different name.
        /// </summary>
        public const string feedback_popup_header = "Feedback";
        public const string feedback_popup_question = "What went wrong?";
        public const string feedback_popup_title = "Tell us what happened";
        public const string cancel = "Cancel";
        public const string submit = "Submit";

        /// <summary>
        /// Twenty-eight category captions follow. The names are only keys, and their wording often
        /// differs from the text shown. For example, do_not_celebrate reads "Does not greet" and
        /// hit_the_atmosphere_while_driving reads "Spoils the atmosphere while driving", so search
        /// by the shown text when looking for one.
        /// </summary>
        public const string delays_and_cancelations = "Delays and cancellations";
        public const string on_time = "On time";
        public const string not_the_same_as_the_stop_sign = "Not the same as the stop sign";
        public const string young_people_disobey_their_seniors = "Young people disobey their seniors";
        public const string dress_badly_and_inappropriately = "Dressed badly and inappropriately";
        public const string the_conductors_hair_is_too_long = "The conductor's hair is too long";
        public const string the_drivers_hair_is_too_long = "The driver's hair is too long";
        public const string young_people_drink_and_get_drunk = "Young people drink and get drunk";
        public const string drink_drive = "Drink-driving";
        public const string hit_the_atmosphere_while_driving = "Spoils the atmosphere while driving";
        public const string talk_loudly = "Talks loudly";
        public const string the_driver_or_conductor_answers_the_other_person = "The driver or conductor talks back";
        public const string driving_with_one_hand = "Drives with one hand";
        public const string operate_attention_to_somewhere_other_than_driving = "Pays attention to something other than driving";
        public const string trouble_empty_front_door = "Trouble at the empty front door";
        public const string _abrupt_start_or_deceleration = "Abrupt start or deceleration";
        public const string my_driver_bump_me = "The driver bumped me";
        public const string run_at_high_speed = "Runs at high speed";
        public const string excessive_braking = "Excessive braking";
        public const string drive_too_close = "Drives too close";
        public const string angry_face = "Angry face";
        public const string unfriendly_on_the_bus = "Unfriendly on the bus";
        public const string do_not_celebrate = "Does not greet";
        public const string in_your_own_way = "Does things their own way";
        public const string the_driving_is_rough = "The driving is rough";
        public const string drive_at_a_high_speed = "Drives at a high speed";
        public const string keep_a_distance_from_the_front_vehicle = "Does not keep a distance from the vehicle in front";
        public const string look_unpleasant = "Looks unpleasant";
    }
}
