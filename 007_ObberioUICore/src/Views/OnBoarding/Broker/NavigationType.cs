/*
 * Three-way enum of navigation targets: a web page, or linking or registering an account.
 */
namespace Obberio.UI.Core.Views.OnBoarding.Broker
{
    public enum NavigationType
    {                        
        WebPage,
        LinkExecutionAccount,
        RegisterExecutionAccount
    }
}
