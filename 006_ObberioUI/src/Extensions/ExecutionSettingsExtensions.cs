/*
 * Execution counts as set up only when both provider and vendor are non-blank; either one being
 * null, empty or whitespace gives false.
 */
using Obberio.Infrastructure;

namespace Obberio.UI.Extensions
{
    public static class ExecutionSettingsExtensions
    {
        public static bool IsExecutionSetup(this IExecutionSettings settings)
        {
            return !string.IsNullOrWhiteSpace(settings.GetExecutionProvider()) &&
                    !string.IsNullOrWhiteSpace(settings.GetExecutionVendor());
        }
    }
}
