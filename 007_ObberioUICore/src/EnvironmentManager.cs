namespace Obberio.UI.Core
{
    /// <summary>
    /// The app has one environment, the API that its settings name (ApiClientConfig), so a phone
    /// number selects nothing and passes through unchanged.
    /// </summary>
    public class EnvironmentManager : IEnvironmentManager
    {
        public void SetEnvironment(string phoneNumber)
        {
        }

        public string StripEnvironment(string phoneNumber)
        {
            return phoneNumber;
        }
    }
}
