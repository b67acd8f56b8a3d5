/*
 * Describes one broker: its code and name, web links for sign-up, account, suitability, support,
 * fee, IB and LPOA pages, and its execution providers.
 */
using System.Collections.Generic;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Models
{
    public class BrokerModel
    {
        public string BrokerCode { get; set; }
        public string BrokerName { get; set; }
        public string SignUpUrl { get; set; }
        public string AccountUrl { get; set; }
        public string SuitabilityUrl { get; set; }
        public string SupportUrl { get; set; }
        public string FeeUrl { get; set; }
        public string IBUrl { get; set; }
        public string LPOAUrl { get; set; }
        public IEnumerable<ExecutionProviderModel> ExecutionProviders { get; set; }
    }
}
