/*
 * Carries a single lowercase code string for a card failure.
 */
namespace Obberio.UI.Core.Models
{
    public class CardFailureCode
    {
        public string code { get; set; }
    }
}
