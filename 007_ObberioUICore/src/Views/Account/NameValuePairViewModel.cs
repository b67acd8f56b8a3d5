namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// One row of the account information screen: a label and its value.
    /// </summary>
    public class NameValuePairViewModel
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
