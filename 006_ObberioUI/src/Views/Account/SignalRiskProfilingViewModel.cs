using System.Collections.ObjectModel;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.UI.Commands;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Account;

/// <summary>
/// The signal provider's risk assessment (SignalRiskProfilingView): twelve questions on the linked strategy
/// account, sent with the strategy's risk profile (IUpdateSignalRiskProfileCommand). Without a strategy account
/// there is nothing to assess: the view shows the validation error instead of the questions.
/// </summary>
public class SignalRiskProfilingViewModel : BaseViewModel
{
    private readonly IUpdateSignalRiskProfileCommand updateSignalRiskProfileCommand;
    private bool hasAcceptedTerms;

    public SignalRiskProfilingViewModel(IUpdateSignalRiskProfileCommand updateSignalRiskProfileCommand, IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.updateSignalRiskProfileCommand = updateSignalRiskProfileCommand;
        CountryCode = userSettings.GetCountryCode();
        HasValidatedTradingAccount = executionSettings.GetStrategyId().HasValue;
        TradingAccountValidationError = HasValidatedTradingAccount ? null : AppResources.SignalProviderRiskProfilingViewModel_TradingAccountValidationError;
        UpdateCommand = new AsyncCommand(OnUpdateCommand, _ => !IsBusy);
        UriCommand = new AsyncCommand<string>(OnUriCommand);
        // Questions 1 to 12, each with its answers (A1 to A2 or A3) in the resources.
        Questions = new ObservableCollection<SignalQuestionItemModel>(new[] { 3, 3, 3, 2, 3, 2, 3, 3, 2, 3, 3, 3 }.Select((answers, q) => new SignalQuestionItemModel
        {
            Description = AppResources.ResourceManager.GetString($"SignalRiskProfilingViewModel_Risk_Q{q + 1}"),
            Options = Enumerable.Range(1, answers).Select(a => new Obberio.UI.Core.Views.Account.QuestionOptionModel
            {
                Description = AppResources.ResourceManager.GetString($"SignalRiskProfilingViewModel_Risk_Q{q + 1}_A{a}"),
                Weight = a
            }).ToArray()
        }));
    }

    public ObservableCollection<SignalQuestionItemModel> Questions { get; }

    public string CountryCode { get; }

    public bool HasValidatedTradingAccount { get; }

    public bool HasTradingAccountValidationError => TradingAccountValidationError != null;

    public string TradingAccountValidationError { get; }

    public bool HasAcceptedTerms
    {
        get => hasAcceptedTerms;
        set => SetProperty(ref hasAcceptedTerms, value);
    }

    public ICommand UpdateCommand { get; }

    public ICommand UriCommand { get; }

    /// <summary>
    /// Every question answered and the terms accepted: the answers rate the strategy from Low (first answers)
    /// to High (last answers), on their average.
    /// </summary>
    private async Task OnUpdateCommand()
    {
        if (!HasAcceptedTerms || Questions.Any(q => q.SelectedOption == null))
            return;

        var riskProfile = (RiskProfile)Math.Clamp((int)Math.Round(Questions.Average(q => q.SelectedOption.Weight)), (int)RiskProfile.Low, (int)RiskProfile.High);
        IsBusy = true;
        try
        {
            await updateSignalRiskProfileCommand.Execute(riskProfile, Questions);
            await this.DisplayAlert(null, AppResources.SignalProviderRiskProfilingViewModel_Confirmation, AppResources.AlertMessage_OK);
            await this.Close();
        }
        catch
        {
            await this.DisplayAlert(AppResources.AlertMessage_ErrorTitle, AppResources.SignalProviderRiskProfilingViewModel_TradingAccountValidationError, AppResources.AlertMessage_OK);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private Task OnUriCommand(string parameter)
        => Uri.TryCreate(parameter, UriKind.Absolute, out var uri) ? Microsoft.Maui.ApplicationModel.Launcher.TryOpenAsync(uri) : Task.CompletedTask;
}

/// <summary>The question as the view's template names it: 007's QuestionItemModel, which the command takes.</summary>
public class SignalQuestionItemModel : Obberio.UI.Core.Views.Account.QuestionItemModel
{
}
