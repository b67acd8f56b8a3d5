/*
 * Declares setting an environment from a phone number and stripping it back out of one.
 */
namespace Obberio.UI.Core
{
    public interface IEnvironmentManager
    {
        void SetEnvironment(string phoneNumber);

		string StripEnvironment(string phoneNumber);
	}
}
