using FluentValidation;
using FluentValidation.Validators;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Onboarding.Broker;

public class BrokerLoginViewModelValidator : AbstractValidator<BrokerLoginViewModel>
{
    public BrokerLoginViewModelValidator()
    {
        // A provider with a blank code passes here, yet it keeps the LinkedType rule below
        // switched off.
        RuleFor(m => m.ExecutionProvider).NotNull().WithMessage(Validation.Required.ToResourceString());
        RuleFor(m => m.Username).NotEmpty().WithMessage(Validation.Required.ToResourceString()).MaximumLength(32);
        RuleFor(m => m.Password).NotEmpty().WithMessage(Validation.Required.ToResourceString()).MaximumLength(200);

        // LinkedType is only required once provider code, user name and password are non-blank and
        // consent is given, so the copier/signal message never shows alongside other errors.
        // Whitespace-only values pass NotEmpty above but still keep this rule off.
        When(m => m.CanSetLinkedType && !string.IsNullOrWhiteSpace(m.ExecutionProvider?.ExecutionProviderCode) && !string.IsNullOrWhiteSpace(m.Username) &&
                  !string.IsNullOrWhiteSpace(m.Password) && m.HasKycConsent,
            () => { RuleFor(m => m.LinkedType).NotNull().WithMessage(AppResources.ChooseTradingAccountView_SelectCopierOrSignalProvider); });

        // This is done after all the other rules are validated. I know it sounds backwards, but we want the user to fill everything first, and THEN check for KYC.
        // So this is the last thing to be checked.
        When(m => m.CanSetLinkedType, () => { RuleFor(m => m.HasKycConsent).Equal(true).WithMessage(Validation.Required.ToResourceString()); });
    }
}
