using System;
using System.Collections.Generic;
using Renbevio.Client.Transport;
using Renbevio.IOS.Resources.Translations;

namespace Renbevio.IOS.Views
{
    public partial class SurveyPopUpViewController
    {
        /// <summary>
        /// The report the pop-up holds: the complaint category chosen from the list (its type as
        /// the item's id, its text as the item's description) with the rider's text.
        /// </summary>
        public Questionnaire_Response GetResponse()
        {
            // The text view shows its placeholder until the rider writes.
            var text = this.txtFieldQuestion.Text == MyshareLanguage.feedback_popup_title ? string.Empty : this.txtFieldQuestion.Text.Trim();
            var items = new List<User_Feedback_Item>();
            // The list writes "type,label[,alternative]" into the route field.
            var category = (this.txtRoute.Text ?? string.Empty).Split(',');
            if (category.Length > 1 && int.TryParse(category[0], out var type))
            {
                items.Add(new User_Feedback_Item
                {
                    Item_ID = type,
                    Item_Description = category[1],
                    Feedback_Item_Type = User_Feedback_Item.Feedback_Type.Free_Text_Field,
                    Text_Value = text,
                });
            }

            return new Questionnaire_Response { Occour_Time = DateTime.Now, Comments = text, Items = items };
        }
    }
}
