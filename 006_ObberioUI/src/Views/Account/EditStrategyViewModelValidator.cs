/*
 * Validates an edit-strategy view model with FluentValidation, requiring Name and limiting both
 * Name and Handle to 3–30 characters.
 */
using Obberio.UI.Core.Views.Account;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FluentValidation;

namespace Obberio.UI.Views.Account
{
public class EditStrategyViewModelValidator : AbstractValidator<EditStrategyViewModel>
{
    public EditStrategyViewModelValidator()
    {
        RuleFor(m => m.Name)
            .NotEmpty().WithMessage(Validation.Required.ToResourceString())
            .MinimumLength(3)
            .MaximumLength(30);

        // A blank or whitespace-only Handle skips both length checks, so it passes, while "ab"
        // fails.
        RuleFor(m => m.Handle)
            .MinimumLength(3)
            .MaximumLength(30)
            .When(x => !string.IsNullOrWhiteSpace(x.Handle));
    }
}
}
