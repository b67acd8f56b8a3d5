/*
 * FluentValidation rules require every UserDetailsModel field to be filled and the email to be
 * well formed.
 */
using FluentValidation;
using FluentValidation.Validators;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class UserDetailsValidator : AbstractValidator<UserDetailsModel>
    {
        public UserDetailsValidator()
        {
            RuleFor(UserDetails => UserDetails.Title).NotEmpty();
            RuleFor(userDetails => userDetails.FirstName).NotEmpty();
            RuleFor(userDetails => userDetails.Surname).NotEmpty();
            // WithMessage attaches only to the EmailAddress check. A missing email fails NotEmpty
            // with FluentValidation's default message.
            RuleFor(userDetails => userDetails.Email).NotEmpty().EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                .WithMessage(Resources.EmailValidation_MissingMessage);
            // NotEmpty on a nullable DateTime fails for null and for default(DateTime).
            RuleFor(userDetails => userDetails.DateOfBirth).NotEmpty();
        }
    }
}
