/*
 * Holds the models for risk-profiling questions and their weighted answer options, plus a
 * FluentValidation validator type for RiskProfilingViewModel.
 */
using FluentValidation;
using System.Collections;
using System.Collections.Generic;

namespace Obberio.UI.Core.Views.Account
{
    public class QuestionItemModel
    {
        public string Description { get; set; }
        /// <summary>
        /// Stays null until an option is assigned.
        /// </summary>
        public QuestionOptionModel SelectedOption { get; set; }
        public IEnumerable<QuestionOptionModel> Options { get; set; }
    }

    public class QuestionOptionModel
    {       
        public string Description { get; set; }
        /// <summary>
        /// The option's integer weight.
        /// </summary>
        public int Weight { get; set; }                
    }

    public class RiskProfilingViewModelValidator : AbstractValidator<RiskProfilingViewModel>
    {
        public RiskProfilingViewModelValidator()
        {
           
        }
    }
}
