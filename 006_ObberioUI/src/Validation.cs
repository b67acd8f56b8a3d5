/*
 * Internal enum, visible only inside this assembly, naming two validation outcomes.
 */
namespace Obberio.UI;

internal enum Validation
{
    Required,
    InvalidUrl
}
