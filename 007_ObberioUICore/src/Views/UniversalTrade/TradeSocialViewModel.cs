using MvvmHelpers;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    /// <summary>
    /// The counts under a trade's social buttons that TradeSocialView shows; the feed items and
    /// the chat's trade messages each hold one.
    /// </summary>
    public class TradeSocialViewModel : ObservableObject
    {
        int copyCount;
        public int CopyCount
        {
            get => copyCount;
            set => SetProperty(ref copyCount, value);
        }

        int inverseCount;
        public int InverseCount
        {
            get => inverseCount;
            set => SetProperty(ref inverseCount, value);
        }

        int commentCount;
        public int CommentCount
        {
            get => commentCount;
            set => SetProperty(ref commentCount, value);
        }

        int likeCount;
        public int LikeCount
        {
            get => likeCount;
            set => SetProperty(ref likeCount, value);
        }
    }
}
