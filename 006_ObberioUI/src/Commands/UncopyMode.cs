/*
 * Three modes passed to IDeleteAutoCopyCommand.Execute; their numeric values follow declaration
 * order, starting from zero.
 */
namespace Obberio.UI.Commands;

public enum UncopyMode
{
    Mirror, 
    Close, 
    Manual
}
