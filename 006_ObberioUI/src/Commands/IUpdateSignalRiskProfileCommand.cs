using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Views.Account;

namespace Obberio.UI.Commands;

public interface IUpdateSignalRiskProfileCommand
{
    /// <summary>
    /// Signal counterpart of IUpdateRiskProfileCommand. It takes the same question model.
    /// </summary>
    Task Execute(RiskProfile? riskProfile, IEnumerable<QuestionItemModel> selectedOptions);
}
