using System;
using Renbevio.Client.Transport;
using Renbevio.Client;
using System.Collections.Generic;

namespace Renbevio.Presentation
{
    public partial class ReportItemViewModel : Framework.FeedbackItemViewModel
    {
        public int ParentId
        {
            set
            {
                // The id decides both the report URL and the feedback type, so set this before
                // building any SelectionItemViewModel, which copies FType at construction.
                if (Constants.CheckOurGlobalId(value))
                {
                    FUrl = string.Format(FCompanyConfig.UserReportUrl, value);
                    FType = User_Feedback_Item.Feedback_Type.User_Trip_Feedback;
                }
                else
                {
                    FUrl = string.Format(FCompanyConfig.OperatorReportUrl, value);
                    FType = User_Feedback_Item.Feedback_Type.Operator_Trip_Feedback;
                }
            }
        }

        public User_Feedback_Item.Feedback_Type FType { set; protected get; }

        public float Rating { set { FulfillItems(value); } }

        public bool YesNo { set { FulfillItems(value); } }

        public string FreeText
        {
            set
            {
                // Null or empty text leaves the current items and selections unchanged.
                if (string.IsNullOrEmpty(value)) return;

                // Only the first backend item is used; an empty Item collection throws here.
                var item = FContent.Item[0];

                // Whitespace-only text gives zero selections, any other text exactly one.
                item.Max_Selections = string.IsNullOrEmpty(value.Trim()) ? 0 : 1;
                item.Required_Answer = 0;
                SelectionItems = new List<SelectionItemViewModel>() 
                { 
                    new SelectionItemViewModel(item,FType) { OrderId = 1, TextData = value, IsSelected = true } 
                };
                SetAccessibilityFeedbackMessage();
            }
        }

        public List<SelectionItemViewModel> SelectionItems { set; private get; }

        private void FulfillItems(object value)
        {
            var item = FContent.Item[0];
            // Assignment inside the condition: IsSelected always takes the top item's result, and
            // sub-items are walked only when it did not accept the value.
            if (IsSelected = item.Fulfill(value)) return;
            // A single-selection item stops at the top level; any other count walks every
            // selection item, which must be set by then.
            if (item.Max_Selections != 1)
                foreach (var sItem in SelectionItems)
                    FulfillRecursive(value, sItem);
        }

        private void FulfillRecursive(object value, SelectionItemViewModel item)
        {
            // Depth-first: a node that accepts the value stops descent into its own children, but
            // its siblings are still visited.
            if (item.IsSelected = item.BackendItem.Fulfill(value)) return;
            foreach (var subItem in item.SubItems)
                FulfillRecursive(value, subItem);
        }

        public partial class SelectionItemViewModel : MvvmCross.ViewModels.MvxViewModel
        {
            public SelectionItemViewModel(User_Feedback_Item.Selection_Item item, User_Feedback_Item.Feedback_Type fType)
            {
                BackendItem = item;
                FType = fType;
            }

            public User_Feedback_Item.Feedback_Type FType { set; private get; }

            public string TextData
            {
                set
                {
                    FText = value.Trim();
                    // Operator feedback also stays selected when the text is cleared on an item
                    // already selected; user feedback then deselects.
                    if (FType == User_Feedback_Item.Feedback_Type.Operator_Trip_Feedback)
                    {
                        // Text equal to the first stored entry counts as unchanged, so it does not
                        // select; Text_Data must have at least one entry.
                        if ((!string.IsNullOrEmpty(FText) && (FText != BackendItem.Text_Data[0]))
                            || (BackendItem.Selected && string.IsNullOrEmpty(FText)))
                            IsSelected = true;
                        else
                            IsSelected = false;
                    }
                    else
                        if (!string.IsNullOrEmpty(FText) && (FText != BackendItem.Text_Data[0]))
                            IsSelected = true;
                        else
                            IsSelected = false;


                    // Runs after the comparison above, which needs the previous text; it replaces
                    // the array with the trimmed text only.
                    BackendItem.Text_Data = new string[] { FText };
                }
            }

            public int OrderId { set { BackendItem.Order_Id = value; } }

            public bool IsSelected { set { BackendItem.Selected = value; } }
        }
    }
}
