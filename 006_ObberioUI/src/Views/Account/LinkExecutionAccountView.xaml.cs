using FluentValidation;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Account;

/// <summary>
/// Validator for the ExecutionAccount login information.
/// </summary>
public class LinkExecutionAccountValidator : AbstractValidator<ExecutionAccountVerifyModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkExecutionAccountValidator"/> class.
    /// </summary>
    public LinkExecutionAccountValidator()
    {
        // NotEmpty rejects null, empty and whitespace-only strings.
        RuleFor(accountDetails => accountDetails.Username).NotEmpty();
        RuleFor(accountDetails => accountDetails.Password).NotEmpty();
        RuleFor(accountDetails => accountDetails.FirstName).NotEmpty();
        RuleFor(accountDetails => accountDetails.LastName).NotEmpty();
        // The custom message applies only to the EmailAddress check, so an empty e-mail gets the
        // default NotEmpty message. AspNetCoreCompatible only requires one '@' that is neither
        // first nor last.
        RuleFor(accountDetails => accountDetails.Email).NotEmpty().EmailAddress(FluentValidation.Validators.EmailValidationMode.AspNetCoreCompatible).WithMessage(AppResources.EmailValidation_MissingMessage);
    }
}
