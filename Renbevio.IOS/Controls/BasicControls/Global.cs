/*
 * Twenty-seven fixed type codes for feedback complaints, each the decimal text of its own number
 * from "1" to "27", kept as strings rather than numbers.
 */
namespace Renbevio.IOS.Controls.BasicControls
{
    /// <summary>
    /// The feedback pop-up's complaint categories: the type each one is reported with.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Being strings, the codes compare as text: "10" equals only "10" and not "010", and an
        /// ordinal sort puts "10" before "2". Constant values are copied into the code that uses
        /// them, so a changed value reaches other assemblies only once they are rebuilt.
        /// </summary>
        public const string QUESTION_TYPE_1 = "1";
        public const string QUESTION_TYPE_2 = "2";
        public const string QUESTION_TYPE_3 = "3";
        public const string QUESTION_TYPE_4 = "4";
        public const string QUESTION_TYPE_5 = "5";
        public const string QUESTION_TYPE_6 = "6";
        public const string QUESTION_TYPE_7 = "7";
        public const string QUESTION_TYPE_8 = "8";
        public const string QUESTION_TYPE_9 = "9";
        public const string QUESTION_TYPE_10 = "10";
        public const string QUESTION_TYPE_11 = "11";
        public const string QUESTION_TYPE_12 = "12";
        public const string QUESTION_TYPE_13 = "13";
        public const string QUESTION_TYPE_14 = "14";
        public const string QUESTION_TYPE_15 = "15";
        public const string QUESTION_TYPE_16 = "16";
        public const string QUESTION_TYPE_17 = "17";
        public const string QUESTION_TYPE_18 = "18";
        public const string QUESTION_TYPE_19 = "19";
        public const string QUESTION_TYPE_20 = "20";
        public const string QUESTION_TYPE_21 = "21";
        public const string QUESTION_TYPE_22 = "22";
        public const string QUESTION_TYPE_23 = "23";
        public const string QUESTION_TYPE_24 = "24";
        public const string QUESTION_TYPE_25 = "25";
        public const string QUESTION_TYPE_26 = "26";
        public const string QUESTION_TYPE_27 = "27";
    }
}
