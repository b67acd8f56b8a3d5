namespace Obberio.UI.Core.Views.Account.Settings
{
    /// <summary>
    /// Which push notifications the user gets, as api/pushnotifications keeps them.
    /// </summary>
    public class NotificationSettingsModel
    {
        public bool FollowersTrades { get; set; }

        public bool YourTrades { get; set; }

        public bool GroupMessages { get; set; }

        public bool Comments { get; set; }
    }
}
