/*
 * Requires Address1, City, Postcode and Country to be non-empty; Address2 is optional.
 */
using FluentValidation;

namespace Obberio.UI.Core.Views.Account.Payment
{
    public class BillingAddressViewModelValidator : AbstractValidator<BillingAddressViewModel>
    {
        public BillingAddressViewModelValidator()
        {
            RuleFor(vm => vm.Address1).NotEmpty();
            RuleFor(vm => vm.City).NotEmpty();
            RuleFor(vm => vm.Postcode).NotEmpty();
            // Checks the country name, not the ISO code.
            RuleFor(vm => vm.Country).NotEmpty();
        }
    }
}
