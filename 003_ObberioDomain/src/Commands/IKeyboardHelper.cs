/*
 * Contract with a single parameterless, synchronous Execute method that returns nothing.
 */
namespace Obberio.Domain.Commands
{
	public interface IKeyboardHelper
	{
		void Execute();
	}
}
