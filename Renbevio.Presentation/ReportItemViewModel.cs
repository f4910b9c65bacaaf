/*
 * Turns the answers to one feedback question into selected states on the question and its
 * selection items. Setting ParentId chooses the report URL and the feedback type from whether
 * Constants.CheckOurGlobalId accepts the id. FreeText passes that type to the selection item it
 * creates, so ParentId must be set first. Rating and YesNo hand their value to the question's
 * Fulfill. When Fulfill declines and the question doesn't take exactly one selection, they walk
 * the SelectionItems tree depth-first.
 */
using System;
using Renbevio.Client.Transport;
using Renbevio.Client;
using System.Collections.Generic;
using Renbevio.Constants;

namespace Renbevio.Presentation
{
    public partial class ReportItemViewModel : Framework.FeedbackItemViewModel
    {
        public int ParentId
        {
            set
            {
                // Both branches put the id into the URL format's placeholder; only the format and
                // the type differ.
                if (Constants.CheckOurGlobalId(value))
                {
                    FUrl = string.Format(FCompanyConfig.UserReportUrl, value);
                    FType = FeedbackType.User_Trip_Feedback;
                }
                else
                {
                    FUrl = string.Format(FCompanyConfig.OperatorReportUrl, value);
                    FType = FeedbackType.Operator_Trip_Feedback;
                }
            }
        }

        public FeedbackType FType { set; protected get; }

        public float Rating { set { FulfillItems(value); } }

        public bool YesNo { set { FulfillItems(value); } }

        public string FreeText
        {
            set
            {
                // Null or empty text leaves the question untouched, but whitespace-only text still
                // goes on, with Max_Selections set to 0.
                if (string.IsNullOrEmpty(value)) return;

                // The text is the question's answer.
                var item = FContent;

                // For example, "  " gives 0 and " late " gives 1.
                item.Max_Selections = string.IsNullOrEmpty(value.Trim()) ? 0 : 1;
                item.Is_Mandatory = false;
                // Replaces any earlier items with a single item that carries the text. Its
                // TextData setter trims the text and selects the item when the text is non-empty
                // and differs from the new item's stored text.
                SelectionItems = new List<SelectionItemViewModel>() 
                { 
                    new SelectionItemViewModel(new User_Feedback_Item.Selection_Item(),FType) { OrderId = 1, TextData = value, IsSelected = true } 
                };
                SetAccessibilityFeedbackMessage();
            }
        }

        public List<SelectionItemViewModel> SelectionItems { set; get; }

        private void FulfillItems(object value)
        {
            var item = FContent;
            // The assignment stores Fulfill's result in IsSelected, and a true result ends the
            // search here.
            if (IsSelected = item.Fulfill(value)) return;
            // SelectionItems must already be set here, because the loop reads it.
            if (item.Max_Selections != 1)
                foreach (var sItem in SelectionItems)
                    FulfillRecursive(value, sItem);
        }

        private void FulfillRecursive(object value, SelectionItemViewModel item)
        {
            // An item that accepts the value stops the descent into its own sub-items, but its
            // siblings are still visited.
            if (item.IsSelected = item.BackendItem.Fulfill(value)) return;
            foreach (var subItem in item.SubItems)
                FulfillRecursive(value, subItem);
        }

        public partial class SelectionItemViewModel : MvvmCross.ViewModels.MvxViewModel
        {
            public SelectionItemViewModel(User_Feedback_Item.Selection_Item item, FeedbackType fType)
            {
                BackendItem = item;
                FType = fType;
            }

            public FeedbackType FType { set; private get; }

            public string TextData
            {
                get => BackendItem.Text_Data;
                set
                {
                    FText = value.Trim();
                    // For operator feedback, an item that is already selected stays selected when
                    // its text is cleared. For user feedback, clearing the text deselects it.
                    if (FType == FeedbackType.Operator_Trip_Feedback)
                    {
                        // Text equal to the stored one counts as unchanged, so it does not
                        // select.
                        if ((!string.IsNullOrEmpty(FText) && (FText != BackendItem.Text_Data))
                            || (IsSelected && string.IsNullOrEmpty(FText)))
                            IsSelected = true;
                        else
                            IsSelected = false;
                    }
                    else
                        if (!string.IsNullOrEmpty(FText) && (FText != BackendItem.Text_Data))
                            IsSelected = true;
                        else
                            IsSelected = false;


                    // Runs after the comparison above, which needs the previous text; it replaces
                    // it with the trimmed text.
                    BackendItem.Text_Data = FText;
                }
            }

            public int OrderId { set { BackendItem.Order_ID = value; } }

            public bool IsSelected { get => FSelected; set { SetProperty(ref FSelected, value); } }
        }
    }
}
