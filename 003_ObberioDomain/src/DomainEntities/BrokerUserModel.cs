/*
 * Carries the broker links a user needs for withdrawal, deposit and verification, plus that user's
 * execution accounts.
 */
using System;
using System.Collections.Generic;

namespace Obberio.Domain.DomainEntities
{
    public class BrokerUserModel
    {
        public Uri Withdrawal { get; set; }

        public Uri Deposit { get; set; }

        public Uri Verify { get; set; }

        /// <summary>
        /// Any sequence can be assigned here, so copy it to a list before enumerating it more than
        /// once.
        /// </summary>
        public IEnumerable<ExecutionAccountModel> ExecutionAccounts { get; set; }
    }
}
