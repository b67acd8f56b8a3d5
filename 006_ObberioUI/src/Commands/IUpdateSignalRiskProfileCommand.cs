using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Views.Account;

namespace Obberio.UI.Commands;

public interface IUpdateSignalRiskProfileCommand
{
    /// <summary>
    /// Signal counterpart of IUpdateRiskProfileCommand. It uses a different question model type.
    /// </summary>
    Task Execute(RiskProfile? riskProfile, IEnumerable<SignalQuestionItemModel> selectedOptions);
}
