/*
 * Finds a view model's validator by naming convention, reruns it over the whole view model on each
 * PropertyChanged, and serves the failures through both error-info interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FluentValidation;

namespace Obberio.UI.Core
{
    /// <summary>
    /// The validation state of a view model, kept by its FluentValidation validator (the class named
    /// after the view model with "Validator" added). It revalidates whenever the view model raises
    /// PropertyChanged and serves the errors as IDataErrorInfo and INotifyDataErrorInfo.
    /// </summary>
    public class ValidationTemplate : IDataErrorInfo, INotifyDataErrorInfo
    {
        private readonly INotifyPropertyChanged target;
        private readonly IValidator validator;
        private List<FluentValidation.Results.ValidationFailure> failures = new List<FluentValidation.Results.ValidationFailure>();

        public ValidationTemplate(INotifyPropertyChanged target)
        {
            this.target = target;
            // Looks only in the view model's own assembly; throwOnError true makes a missing
            // validator type fail here with an exception.
            var validatorType = target.GetType().Assembly.GetType(target.GetType().FullName + "Validator", true);
            // The true flag lets a non-public parameterless constructor be used.
            validator = (IValidator)Activator.CreateInstance(validatorType, true);
            target.PropertyChanged += (s, e) => Validate();
            // Runs before anyone can attach to ErrorsChanged, so these first results raise no
            // event.
            Validate();
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => failures.Any();

        public string Error => string.Join(Environment.NewLine, failures.Select(f => f.ErrorMessage));

        public string this[string propertyName] =>
            string.Join(Environment.NewLine, failures.Where(f => f.PropertyName == propertyName).Select(f => f.ErrorMessage));

        /// <summary>
        /// A null or empty propertyName returns every failure, the entity-level case of
        /// INotifyDataErrorInfo.
        /// </summary>
        public IEnumerable GetErrors(string propertyName) =>
            failures.Where(f => string.IsNullOrEmpty(propertyName) || f.PropertyName == propertyName).Select(f => f.ErrorMessage).ToList();

        private void Validate()
        {
            var before = failures.Select(f => f.PropertyName).ToList();
            failures = validator.Validate(new ValidationContext<object>(target)).Errors.ToList();
            // Notifies each property that had or now has errors, so cleared errors refresh too:
            // before [Name], after [Email] raises Name then Email, with one event per name thanks
            // to Distinct.
            foreach (var property in before.Concat(failures.Select(f => f.PropertyName)).Distinct())
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(property));
            }
        }
    }
}
