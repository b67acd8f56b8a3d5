/*
 * Runs a fixed 23-question risk questionnaire. It builds the questions with weighted options, adds
 * up the weights of the chosen answers when the update command runs, and turns that total into a
 * RiskProfile. The constructor sets UpdateCommand to OnUpdateCommand, fills Questions, and then
 * creates the ValidationTemplate. Every IDataErrorInfo and INotifyDataErrorInfo member forwards to
 * that template. On submit, an incomplete form is ignored and a total of 260 or less shows an
 * unsuitability alert. Any other total is passed, with the answered questions, to the injected
 * update command, and the view is then closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Commands;
using Obberio.UI.Commands;
using Obberio.UI.Core.Resx;
using MvvmHelpers.Commands;

namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// Both error interfaces are implemented explicitly, so Error, HasErrors, GetErrors, the
    /// indexer and ErrorsChanged can only be reached through an interface reference, which is how a
    /// binding engine uses them. Code that holds the class type does not see them as members.
    /// </summary>
    public class RiskProfilingViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
    {
        #region COMMANDS
        /// <summary>
        /// Injected collaborator that receives the scoring result. It is called only from
        /// OnUpdateCommand, and only after every question has an answer and the total has produced
        /// a non-zero profile.
        /// </summary>
        readonly IUpdateRiskProfileCommand updateRiskProfileCommand;
        #endregion

        #region DATAMEMBERS
        /// <summary>
        /// Holds all validation state for the explicit interface members at the bottom of the
        /// class. Each of them casts this field and forwards to it, so it must be non-null whenever
        /// those members are used. It is set once, as the last constructor step, after
        /// UpdateCommand and Questions already exist.
        /// </summary>
        private ValidationTemplate validationTemplate;
        #endregion

        #region PROPERTIES

        private System.Collections.ObjectModel.ObservableCollection<QuestionItemModel> questions;
        /// <summary>
        /// Bound by the view to show the questions. Only replacing the whole collection goes
        /// through this setter. Picking an answer changes an item's SelectedOption, which
        /// OnUpdateCommand reads directly and which never passes through here.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<QuestionItemModel> Questions
        {
            get { return questions; }
            set
            {
                // ObservableCollection keeps reference equality, so assigning the same instance
                // again returns early and raises no notification. Only a different collection
                // instance reaches OnPropertyChanged.
                if (Equals(Questions, value))
                    return;

                questions = value;
                OnPropertyChanged();
            }
        }

        private System.Windows.Input.ICommand updateCommand;
        /// <summary>
        /// Holds the AsyncCommand created in the constructor. The setter uses the same same-value
        /// guard as Questions, so assigning the current command again raises no notification.
        /// </summary>
        public System.Windows.Input.ICommand UpdateCommand
        {
            get { return updateCommand; }
            set
            {
                if (Equals(updateCommand, value))
                    return;

                updateCommand = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region CONTRUCTORS
        /// <summary>
        /// The order matters. The command is ready before anything else, the questions are built
        /// next, and the validation template is created last. Any interface member that forwards to
        /// the template would fail if it were queried before the last line has run.
        /// </summary>
        public RiskProfilingViewModel(IUpdateRiskProfileCommand updateRiskProfileCommand)
        {
            this.updateRiskProfileCommand = updateRiskProfileCommand;
            // AsyncCommand wraps the Task-returning handler so the view can bind it as an ordinary
            // ICommand. Every execution runs OnUpdateCommand.
            UpdateCommand = new AsyncCommand(OnUpdateCommand);
            // Sets the collection through the Questions property, so the setter's guard and
            // OnPropertyChanged run for the freshly built list.
            BuildQuestions();

            // The template is given this view model, so the error state it reports is tied to this
            // instance rather than shared between view models.
            this.validationTemplate = new ValidationTemplate(this);
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Scores the answers and either rejects the user, saves the profile and closes, or reports
        /// a failure. Every exit path returns normally, so the command never propagates an
        /// exception to the view.
        /// </summary>
        private async System.Threading.Tasks.Task OnUpdateCommand()
        {
            // Returns silently, with no alert, while any question is unanswered, so the form just
            // stays as it is. This guard is also what lets the Sum below read
            // SelectedOption.Weight without a null check.
            if (Questions.Any(x => x.SelectedOption == null))
                return;

            // Adds exactly one chosen weight per question. Taking the lowest option everywhere
            // gives 50, because the -50 options in Q21 and Q23 offset the positive minimums.
            // Taking the highest everywhere gives 1070. So the total always falls between 50 and
            // 1070, far from int overflow.
            int totalScore = Questions.Sum(x => x.SelectedOption.Weight);
            // The arms are tried from the top and the first match wins, so each bound is
            // inclusive. For example, 260 is unsuitable, 261 to 560 is Conservative, 561 to 760 is
            // Moderate, and 761 or more is Aggressive. A total of 500 fails 260 >= 500, passes 560
            // >= 500, and becomes Conservative.
            RiskProfile riskProfile = totalScore switch
            {
                var t when 260 >= t => default(RiskProfile),
                var t when 560 >= t => RiskProfile.Conservative,
                var t when 760 >= t => RiskProfile.Moderate,
                _ => RiskProfile.Aggressive,
            };
            // default(RiskProfile) is the enum's zero value, so this test catches the result of
            // the first arm. That case shows an alert, saves nothing and leaves the view open with
            // the answers still selected.
            if (riskProfile == 0)
            {
                await this.DisplayAlert("Unsuitable", "This product is not suitable for you", Resources.AlertMessage_OK);
                return;
            }

            // The try covers both the save and the close, so a failure in either one produces the
            // same generic alert below.
            try
            {
                // Passes the live Questions collection, so the callee gets every question together
                // with the option selected on it at this moment, alongside the computed profile.
                await updateRiskProfileCommand.Execute(riskProfile, Questions);
                // Reached only if Execute completed without throwing. The view is closed with true
                // only after the save has finished.
                await this.Close(true);
            }
            catch
            {
                // The bare catch handles every exception type the same way. The user sees a
                // generic message, nothing is rethrown, and the answers stay selected because
                // nothing clears them, so the form can be submitted again.
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, "There was an error submitting the form", Resources.AlertMessage_OK);
            }
        }

        /// <summary>
        /// Builds a new set of 23 questions whose answers all start unselected. Questions 1 to 9
        /// have their own answer texts, 10 to 18 share the agreement labels, 19 and 20 have four
        /// options each, and 21 to 23 have their own texts. Weights do not always rise with option
        /// position. Q3 and Q4 mix their order, Q12, Q15 and Q17 run the agreement scale in
        /// reverse, Q6 gives its first option 30 and the others 20, and Q21 weights its first and
        /// fifth options equally at 50.
        /// </summary>
        private void BuildQuestions()
        {
            // Negative weights occur only in the last three questions: Q21 has -10 and -50, and
            // Q23 has -50. One answer there can therefore pull the total below a threshold. For
            // example, if the other 22 answers add to 300, choosing Q23's first option gives 250,
            // which is 260 or less, so the user is judged unsuitable.
            Questions = new System.Collections.ObjectModel.ObservableCollection<QuestionItemModel>
            {
                new QuestionItemModel
                {
                    // Only each option's Weight is used in scoring. Description is a resource
                    // string for display and has no effect on the total.
                    Description = Resources.RiskProfilingViewModel_Financial_Q1_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q1_A1, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q1_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q1_A3, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q1_A4, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q1_A5, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q2_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q2_A1, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q2_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q2_A3, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q2_A4, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q2_A5, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q3_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q3_A1, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q3_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q3_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q3_A4, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q3_A5, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q4_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q4_A1, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q4_A2, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q4_A3, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q4_A4, Weight = 10},
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q5_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q5_A1, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q5_A2, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q5_A3, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q5_A4, Weight = 20}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q6_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q6_A1, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q6_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q6_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q6_A4, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q6_A5, Weight = 20}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q7_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q7_A1, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q7_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q7_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q7_A4, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q7_A5, Weight = 40}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q8_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q8_A1, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q8_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q8_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q8_A4, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q8_A5, Weight = 40}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Financial_Q9_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q9_A1, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q9_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q9_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q9_A4, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Financial_Q9_A5, Weight = 40}
                    }
                },


                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q10_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q11_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q12_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 10}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q13_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q14_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q15_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 10}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q16_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q17_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 10}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q18_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyDisagree, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Disagree, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Neutral, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_Agree, Weight = 40},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Label_StronglyAgree, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q19_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q19_A1, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q19_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q19_A3, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q19_A4, Weight = 40}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Risk_Q20_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q20_A1, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q20_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q20_A3, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Risk_Q20_A4, Weight = 40}
                    }
                },


                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Suitable_Q21_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A1, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A2, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A3, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A4, Weight = -10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A5, Weight = 50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q21_A6, Weight = -50},
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Suitable_Q22_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q22_A1, Weight = 0},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q22_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q22_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q22_A4, Weight = 30},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q22_A5, Weight = 50}
                    }
                },

                new QuestionItemModel
                {
                    Description = Resources.RiskProfilingViewModel_Suitable_Q23_Q,
                    Options = new QuestionOptionModel[]
                    {
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q23_A1, Weight = -50},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q23_A2, Weight = 10},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q23_A3, Weight = 20},
                        new QuestionOptionModel {Description = Resources.RiskProfilingViewModel_Suitable_Q23_A4, Weight = 50}
                    }
                },
            };
        }
        #endregion

        #region INTERFACE IMPLEMENTATIONS
        /// <summary>
        /// Returns the template's object-level error text unchanged. This view model adds no errors
        /// of its own.
        /// </summary>
        string IDataErrorInfo.Error => ((IDataErrorInfo)this.validationTemplate).Error;

        /// <summary>
        /// Per-property error lookup forwarded as is. Whatever property name the binding engine
        /// passes goes straight to the template.
        /// </summary>
        string IDataErrorInfo.this[string propertyName] => ((IDataErrorInfo)this.validationTemplate)[propertyName];

        /// <summary>
        /// This event has no backing field here. Subscriptions are passed through to the template's
        /// event, so the template stores and raises the handlers attached through this interface.
        /// </summary>
        event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
        {
            // Adding and removing must both go to the same template instance, or a removed handler
            // would stay attached. Both accessors use the single validationTemplate field.
            add => ((INotifyDataErrorInfo)this.validationTemplate).ErrorsChanged += value;
            remove => ((INotifyDataErrorInfo)this.validationTemplate).ErrorsChanged -= value;
        }

        /// <summary>
        /// Reports the template's error state directly, so it changes only when the template's own
        /// errors change.
        /// </summary>
        bool INotifyDataErrorInfo.HasErrors => ((INotifyDataErrorInfo)this.validationTemplate).HasErrors;

        /// <summary>
        /// Forwards the requested property name unchanged and returns whatever sequence the
        /// template produces for it.
        /// </summary>
        System.Collections.IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName) => ((INotifyDataErrorInfo)this.validationTemplate).GetErrors(propertyName);

        #endregion
    }
}
