/*
 * Code-behind for a feed list that asks its bound view model for the next page as scrolling nears
 * the end.
 */
using System;
using System.Diagnostics;
using System.Reactive.Subjects;
using Obberio.UI.Core.Views.Errors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedListView : BaseView
    {
        public FeedListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the binding context is not a FeedListViewModel, the cast yields null and no page is
        /// requested.
        /// </summary>
        private void FeedList_RemainingItemsThresholdReached(object sender, EventArgs e)
        {
            (BindingContext as FeedListViewModel)?.NextPageCommand.Execute(DateTime.MinValue);
        }
    }
}
