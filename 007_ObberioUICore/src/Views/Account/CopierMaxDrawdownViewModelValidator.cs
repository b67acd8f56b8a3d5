/*
 * Checks the three drawdown levels of the view model with FluentValidation: each must lie between
 * 0 and 100, and any two set levels must rise strictly from warning through soft stop to hard
 * stop. A null or zero level counts as unset and is left out of every comparison. Each ordering
 * rule is written from both sides, so one bad pair reports an error on both properties.
 */
namespace Obberio.UI.Core.Views.Account
{
    using FluentValidation;

    internal class CopierMaxDrawdownViewModelValidator : AbstractValidator<CopierMaxDrawdownViewModel>
    {
        public CopierMaxDrawdownViewModelValidator()
        {
            RuleFor(m => m.WarningLevel).GreaterThanOrEqualTo(0).LessThanOrEqualTo(100).When(m => m.WarningLevel.GetValueOrDefault() != 0);
            RuleFor(m => m.WarningLevel).LessThan(m => m.SoftStopLevel).When(m => m.SoftStopLevel.GetValueOrDefault() != 0 && m.WarningLevel.GetValueOrDefault() != 0);
            RuleFor(m => m.WarningLevel).LessThan(m => m.HardStopLevel).When(m => m.HardStopLevel.GetValueOrDefault() != 0 && m.WarningLevel.GetValueOrDefault() != 0);
            // Unlike the warning check, this range check runs for any present value, zero
            // included.
            RuleFor(m => m.SoftStopLevel).GreaterThanOrEqualTo(0).LessThanOrEqualTo(100).When(m => m.SoftStopLevel.HasValue);
            RuleFor(m => m.SoftStopLevel).GreaterThan(m => m.WarningLevel).When(m => m.WarningLevel.GetValueOrDefault() != 0 && m.SoftStopLevel.GetValueOrDefault() != 0);
            RuleFor(m => m.SoftStopLevel).LessThan(m => m.HardStopLevel).When(m => m.HardStopLevel.GetValueOrDefault() != 0 && m.SoftStopLevel.GetValueOrDefault() != 0);
            RuleFor(m => m.HardStopLevel).GreaterThanOrEqualTo(0).LessThanOrEqualTo(100).When(m => m.HardStopLevel.HasValue);
            RuleFor(m => m.HardStopLevel).GreaterThan(m => m.WarningLevel).When(m => m.WarningLevel.GetValueOrDefault() != 0 && m.HardStopLevel.GetValueOrDefault() != 0);
            RuleFor(m => m.HardStopLevel).GreaterThan(m => m.SoftStopLevel).When(m => m.SoftStopLevel.GetValueOrDefault() != 0 && m.HardStopLevel.GetValueOrDefault() != 0);
        }
    }
}
