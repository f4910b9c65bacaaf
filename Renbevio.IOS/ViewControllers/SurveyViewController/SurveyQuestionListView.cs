/*
 * Shows a list of key/value pairs in a collection view and reports the pair a user touches. The
 * constructor registers the cell class under SurveyQuestionViewCell.Key and installs a
 * QuestionSource that reads the owner's list. Cell count, cell text and selection therefore all
 * come from that one list. ShowView and DismissListView only unhide or hide the view, and ShowView
 * reloads it after unhiding.
 */
using System;
using System.Collections.Generic;
using Foundation;
using UIKit;

namespace Renbevio.IOS.ViewControllers.SurveyViewController
{
    /// <summary>
    /// A list of questions (key: the text shown; value: what choosing it gives) in a collection
    /// view; touching one hands it to OnQuestionSelected.
    /// </summary>
    public class SurveyQuestionListView
    {
        private readonly List<KeyValuePair<string, string>> items;

        public SurveyQuestionListView(UICollectionView collectionView, List<KeyValuePair<string, string>> items, UITextRange selectedRange)
        {
            // The caller's list is kept, not copied, so changes to it appear the next time
            // ShowView reloads.
            this.items = items;
            BaseView = collectionView;
            collectionView.RegisterClassForCell(typeof(SurveyQuestionViewCell), SurveyQuestionViewCell.Key);
            collectionView.Source = new QuestionSource(this);
        }

        public UICollectionView BaseView { get; }

        public Action<KeyValuePair<string, string>?> OnQuestionSelected { get; set; }

        public void ShowView(bool animated)
        {
            BaseView.Hidden = false;
            // Reloading each time the view is shown makes the collection view ask QuestionSource
            // again for the count and the cells.
            BaseView.ReloadData();
        }

        public void DismissListView()
        {
            BaseView.Hidden = true;
        }

        private class QuestionSource : UICollectionViewSource
        {
            private readonly SurveyQuestionListView list;

            public QuestionSource(SurveyQuestionListView list)
            {
                this.list = list;
            }

            public override nint GetItemsCount(UICollectionView collectionView, nint section)
            {
                return list.items.Count;
            }

            public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
            {
                var cell = (SurveyQuestionViewCell)collectionView.DequeueReusableCell(SurveyQuestionViewCell.Key, indexPath);
                // Only the key is shown; the value travels with the pair to OnQuestionSelected.
                cell.lblTitle.Text = list.items[(int)indexPath.Item].Key;
                return cell;
            }

            public override void ItemSelected(UICollectionView collectionView, NSIndexPath indexPath)
            {
                list.OnQuestionSelected?.Invoke(list.items[(int)indexPath.Item]);
            }
        }
    }

    public class SurveyQuestionViewCell : UICollectionViewCell
    {
        public static readonly NSString Key = new NSString("SurveyQuestionViewCell");

        public SurveyQuestionViewCell()
        {
            ContentView.AddSubview(lblTitle);
        }

        public UILabel lblTitle { get; } = new UILabel();
    }
}
