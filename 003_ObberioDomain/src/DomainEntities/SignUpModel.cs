/*
 * Sign-up flow URLs for the start, success, error and timeout steps, plus whether the flow is
 * cancellable.
 */
namespace Obberio.Domain.DomainEntities
{
    public class SignUpModel
    {
        public string SignUpUrl { get; set; }

        public string SuccessUrl { get; set; }

        public string ErrorUrl { get; set; }

        public string TimeOutUrl { get; set; }

        public bool IsCancellable { get; set; }
    }
}
