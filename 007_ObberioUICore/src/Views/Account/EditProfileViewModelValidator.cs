/*
 * Defines FluentValidation rules for the profile edit form. First and last names must be non-empty
 * and at most 200 characters, with a localized required message, while the display name is only
 * length-limited. Each of the four URL fields is checked only when non-empty and fails with the
 * localized invalid-URL message unless it parses as an absolute URI, so a path such as "/profile"
 * is rejected. EquityGuide, when non-empty, must parse as a decimal.
 */
using System;
using FluentValidation;

namespace Obberio.UI.Core.Views.Account
{
    public class EditProfileViewModelValidator : AbstractValidator<EditProfileViewModel>
    {
        public EditProfileViewModelValidator()
        {
            // The ! operator does not stop ToResourceString from returning null when the resource
            // key is missing; it only marks the value as non-null.
            RuleFor(m => m.FirstName).NotEmpty().WithMessage(Validation.Required.ToResourceString()!)
                .MaximumLength(200);
            RuleFor(m => m.LastName).NotEmpty().WithMessage(Validation.Required.ToResourceString()!)
                .MaximumLength(200);
            RuleFor(m => m.DisplayName).MaximumLength(200);
            // The When clause covers the Custom rule before it, so a null or empty Website passes
            // without any URL check.
            RuleFor(m => m.Website)
                .Custom((url, context) =>
                    {
                        if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                        {
                            context.AddFailure(Validation.InvalidUrl.ToResourceString());
                        }
                    })
                .When(m => !string.IsNullOrEmpty(m.Website));
            RuleFor(m => m.Website2)
                .Custom((url, context) =>
                    {
                        if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                        {
                            context.AddFailure(Validation.InvalidUrl.ToResourceString());
                        }
                    })
                .When(m => !string.IsNullOrEmpty(m.Website2));
            RuleFor(m => m.IBUrl)
                .Custom((url, context) =>
                    {
                        if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                        {
                            context.AddFailure(Validation.InvalidUrl.ToResourceString());
                        }
                    })
                .When(m => !string.IsNullOrEmpty(m.IBUrl));
            RuleFor(m => m.SuitabilityUrl)
                .Custom((url, context) =>
                    {
                        if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                        {
                            context.AddFailure(Validation.InvalidUrl.ToResourceString());
                        }
                    })
                .When(m => !string.IsNullOrEmpty(m.SuitabilityUrl));
            RuleFor(m => m.EquityGuide)
                .Custom((val, context) =>
                {
                    // This check repeats the When condition below, so it only takes effect if that
                    // condition is removed.
                    if (string.IsNullOrEmpty(val))
                    {
                        return;
                    }

                    // decimal.TryParse uses the current culture, so an input like "1,5" may pass
                    // or fail depending on the device locale.
                    if (!decimal.TryParse(val, out _))
                    {
                        // This message is a fixed English string, unlike the resource-based
                        // messages used by the other rules.
                        context.AddFailure("Invalid number");
                    }
                })
                .When(m => !string.IsNullOrEmpty(m.EquityGuide));
        }
    }
}
