using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Commands;
using Renbevio.Client.Transport;

namespace Renbevio.Presentation
{
    /// <summary>
    /// One question of a questionnaire, from the server's item; the survey screen's categories
    /// are built without one.
    /// </summary>
    public partial class ReportItemViewModel
    {
        /// <summary>
        /// Where the company shows a report on a questionnaire ({0}), relative to the transit server.
        /// </summary>
        static readonly (string UserReportUrl, string OperatorReportUrl) FCompanyConfig = ("/feedback/user/{0}", "/feedback/operator/{0}");

        public ReportItemViewModel()
        {
        }

        public ReportItemViewModel(User_Feedback_Item item)
        {
            FContent = item;
            Id = item.Item_ID;
            Name = item.Item_Description;
            ImageUrl = item.Icon_URL;
            ParentId = item.Parent_Item_ID;
            SelectionItems = (item.Selection_Options ?? new List<User_Feedback_Item.Selection_Item>()).Select(o => new SelectionItemViewModel(o, FType)).ToList();
        }

        /// <summary>
        /// The question; its kind (Feedback_Item_Type) tells the view which cell shows it, and
        /// the rider's answer goes into it.
        /// </summary>
        public User_Feedback_Item FContent { get; private set; }

        protected string FUrl { get; set; }

        /// <summary>
        /// Whether the question took the last rating or yes/no given.
        /// </summary>
        public bool IsSelected { get => Get<bool>(); set => Set(value); }

        /// <summary>
        /// What a screen reader says of the question: its text, then the text chosen.
        /// </summary>
        public string AccessibilityFeedbackMessage { get => Get<string>(); private set => Set(value); }

        void SetAccessibilityFeedbackMessage()
        {
            AccessibilityFeedbackMessage = string.Join(": ", new[] { Name }.Concat(SelectionItems.Where(s => s.IsSelected).Select(s => s.TextData)));
        }

        /// <summary>
        /// A tap on an option chooses it, or drops it when chosen; a question of one selection
        /// keeps only the option chosen last.
        /// </summary>
        public ICommand SelectItem => new MvxCommand<SelectionItemViewModel>(option =>
        {
            var selected = !option.IsSelected;
            if (FContent.Max_Selections == 1)
                foreach (var sItem in SelectionItems)
                    sItem.IsSelected = false;
            option.IsSelected = selected;
        });

        /// <summary>
        /// The question with the rider's answer in it (a text question takes the text given, a
        /// selection the order ids of the options chosen), or null when it has none.
        /// </summary>
        public User_Feedback_Item Answer()
        {
            var chosen = SelectionItems.Where(s => s.IsSelected).ToList();
            switch (FContent.Feedback_Item_Type)
            {
                case User_Feedback_Item.Feedback_Type.Free_Text_Field:
                    FContent.Text_Value = chosen.Select(s => s.TextData).FirstOrDefault();
                    break;
                case User_Feedback_Item.Feedback_Type.Radio_Box_Selections:
                case User_Feedback_Item.Feedback_Type.Button_Sellection:
                case User_Feedback_Item.Feedback_Type.Check_Boxes_Selection:
                    FContent.Int_Values = chosen.Select(s => s.BackendItem.Order_ID).ToList();
                    break;
            }
            return FContent.Int_Values?.Count > 0 || !string.IsNullOrWhiteSpace(FContent.Text_Value) ? FContent : null;
        }

        public partial class SelectionItemViewModel
        {
            string FText;
            bool FSelected;

            /// <summary>
            /// The option as the server gave it.
            /// </summary>
            public User_Feedback_Item.Selection_Item BackendItem { get; }

            /// <summary>
            /// The server's options have none.
            /// </summary>
            public List<SelectionItemViewModel> SubItems { get; } = new List<SelectionItemViewModel>();
        }
    }
}
