using System;
using System.Collections.Generic;
using System.Globalization;
using Renbevio.Client.Transport;

namespace Renbevio.Presentation
{
    /// <summary>
    /// Answers given to the server's questions and options.
    /// </summary>
    public static class FeedbackExtensions
    {
        /// <summary>
        /// Takes the value as the question's answer when its kind is answered so: a star rating
        /// (the stars, rounded) or a yes/no (1 or 0). Other kinds take theirs from their options
        /// or text, and refuse the value.
        /// </summary>
        public static bool Fulfill(this User_Feedback_Item item, object value)
        {
            switch (item.Feedback_Item_Type)
            {
                case User_Feedback_Item.Feedback_Type.Rating_Stars when value is float stars:
                    item.Int_Values = new List<int> { (int)Math.Round(stars) };
                    return true;
                case User_Feedback_Item.Feedback_Type.Yes_No_Check_Box when value is bool yes:
                    item.Int_Values = new List<int> { yes ? 1 : 0 };
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An option is chosen by the value that reads as its text (a rating of 3 by the option "3").
        /// </summary>
        public static bool Fulfill(this User_Feedback_Item.Selection_Item item, object value)
        {
            return item.Text_Data == Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
