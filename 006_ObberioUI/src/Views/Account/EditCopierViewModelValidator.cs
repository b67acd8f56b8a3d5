/*
 * FluentValidation rules for the edit view: Name must be non-empty, with a localized required
 * message, and at most 200 characters.
 */
using Obberio.UI.Core.Views.Account;
using FluentValidation;

namespace Obberio.UI.Views.Account
{
    public class EditCopierViewModelValidator : AbstractValidator<EditCopierViewModel>
    {
        public EditCopierViewModelValidator()
        {
            RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(Validation.Required.ToResourceString())
                .MaximumLength(200);
        }
    }
}
