/*
 * Declares an asynchronous command that takes a RiskProfile, which may be null, together with the
 * selected QuestionItemModel options.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Views.Account;

namespace Obberio.UI.Commands;

public interface IUpdateRiskProfileCommand
{
    Task Execute(RiskProfile? riskProfile, IEnumerable<QuestionItemModel> selectedOptions);
}
