/*
 * Collects a user's onboarding choices in four groups (trading experiences, markets, trading
 * durations and goals) and then submits them with the rest of the sign-up details. Each tapped tag
 * is turned into its localized text and toggled in the lists of internalChildTags. The changed
 * list is then copied into the bound Tags object, and Tags is reassigned so the view refreshes.
 * Init must be called before the bottom button is pressed, because SignUp reads the stored
 * navigation parameter. Pressing the bottom button checks that every group has at least one entry,
 * then signs up, closes this view and opens code verification.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.OnBoarding;
using MvvmHelpers.Commands;

namespace Obberio.UI.Core.Views.Tags
{
    public class OnBoardingTagsViewModel : BaseBottomButtonViewModel
    {
        private ICommand backCommand;
        public ICommand BackCommand
        {
            get => backCommand;
            set
            {
                if (Equals(backCommand, value))
                    return;
                backCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand onTradingExperienceSelectedCommand;
        public ICommand OnTradingExperienceSelectedCommand
        {
            get => onTradingExperienceSelectedCommand;
            set
            {
                if (Equals(onTradingExperienceSelectedCommand, value))
                    return;
                onTradingExperienceSelectedCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand onMarketSelectedCommand;
        public ICommand OnMarketSelectedCommand
        {
            get => onMarketSelectedCommand;
            set
            {
                if (Equals(onMarketSelectedCommand, value))
                    return;
                onMarketSelectedCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand onTradingDurationSelectedCommand;
        public ICommand OnTradingDurationSelectedCommand
        {
            get => onTradingDurationSelectedCommand;
            set
            {
                if (Equals(onTradingDurationSelectedCommand, value))
                    return;
                onTradingDurationSelectedCommand = value;
                OnPropertyChanged();
            }
        }
        private ICommand onGoalSelectedCommand;
        public ICommand OnGoalSelectedCommand
        {
            get => onGoalSelectedCommand;
            set
            {
                if (Equals(onGoalSelectedCommand, value))
                    return;
                onGoalSelectedCommand = value;
                OnPropertyChanged();
            }
        }

        private Tags tags = new Tags();
        public Tags Tags
        {
            get => tags;
            set
            {
                if (Equals(tags, value))
                    return;
                tags = value;
                OnPropertyChanged();
            }
        }

        private readonly ISignUpCommand signUpCommand;
        private NavigationParameter nav;
        /// <summary>
        /// Scratch reference used by the toggle handlers. It points at the current Tags instance,
        /// not at a copy.
        /// </summary>
        private Tags internalTags;
        /// <summary>
        /// Holds the running selections for all four groups. After a group is toggled, that group's
        /// list in Tags is this same List instance, so later toggles change both.
        /// </summary>
        readonly Tags internalChildTags = new Tags();

        public OnBoardingTagsViewModel(ISignUpCommand signUpCommand)
        {
            this.signUpCommand = signUpCommand;

            // Going back only closes this view, passing true, and discards nothing. The selections
            // stay in memory.
            BackCommand = new AsyncCommand(() => this.Close(true));
            OnTradingExperienceSelectedCommand = new Command<OnBoardingTag>(OnTradingExperienceSelected);
            OnMarketSelectedCommand = new Command<OnBoardingTag>(OnMarketSelected);
            OnTradingDurationSelectedCommand = new Command<OnBoardingTag>(OnTradingDurationSelected);
            OnGoalSelectedCommand = new Command<OnBoardingTag>(OnGoalSelected);
        }

        public void Init(NavigationParameter navObject)
        {
            nav = navObject;
        }

        /// <summary>
        /// Each selection handler follows this pattern for its own group and differs only in which
        /// list it touches. A call is dropped while IsBusy is set.
        /// </summary>
        void OnGoalSelected(OnBoardingTag tag)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var inputText = ToTagsString(tag);
            // Toggles by localized text: the first tap on a tag adds its string and a second tap
            // removes it. The text depends on the current resource culture, so the stored values
            // are display strings, not enum names.
            if (internalChildTags.Goals.Contains(inputText))
            {
                internalChildTags.Goals.Remove(inputText);
            }
            else
            {
                internalChildTags.Goals.Add(inputText);
            }
            internalTags = Tags;
            // Assigns the list reference, not a copy, into the bound object.
            internalTags.Goals = internalChildTags.Goals;
            // Tags has no Equals override, so the setter compares references and would ignore
            // reassigning the same instance. Swapping in an empty Tags first and then restoring
            // the updated one raises PropertyChanged twice, which makes bindings re-read every
            // list.
            Tags = new Tags();
            Tags = internalTags;
            IsBusy = false;
        }

        void OnTradingDurationSelected(OnBoardingTag tag)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var inputText = ToTagsString(tag);
            if (internalChildTags.TradingDurations.Contains(inputText))
            {
                internalChildTags.TradingDurations.Remove(inputText);
            }
            else
            {
                internalChildTags.TradingDurations.Add(inputText);
            }
            internalTags = Tags;
            internalTags.TradingDurations = internalChildTags.TradingDurations;
            Tags = new Tags();
            Tags = internalTags;
            IsBusy = false;
        }

        void OnMarketSelected(OnBoardingTag tag)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var inputText = ToTagsString(tag);
            if (internalChildTags.Markets.Contains(inputText))
            {
                internalChildTags.Markets.Remove(inputText);
            }
            else
            {
                internalChildTags.Markets.Add(inputText);
            }
            internalTags = Tags;
            internalTags.Markets = internalChildTags.Markets;
            Tags = new Tags();
            Tags = internalTags;
            IsBusy = false;
        }

        void OnTradingExperienceSelected(OnBoardingTag tag)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var inputText = ToTagsString(tag);
            if (internalChildTags.TradingExperiences.Contains(inputText))
            {
                internalChildTags.TradingExperiences.Remove(inputText);
            }
            else
            {
                internalChildTags.TradingExperiences.Add(inputText);
            }
            internalTags = Tags;
            internalTags.TradingExperiences = internalChildTags.TradingExperiences;
            Tags = new Tags();
            Tags = internalTags;
            IsBusy = false;
        }

        protected override async Task OnBottomButton()
        {
            // Any empty group shows a single generic alert and nothing is sent. Note that the
            // first check reads TradingExperiences and the third reads TradingDurations.
            if (!IsTradingDurationSelectionValid()
               || !IsMarketSelectionValid()
               || !IsTradeDurationSelectionValid()
               || !IsGoalSelectionValid())
            {
                await this.DisplayAlert(Resources.OnBoardingTagsView_AlertHeader,
                                        Resources.OnBoardingTagsView_AlertMessage,
                                        Resources.AlertMessage_OK);
            }
            else
                await SignUp();
        }

        /// <summary>
        /// The steps are ordered so the view is closed and verification opened only after the
        /// sign-up command completes. If Execute throws, the user stays here, sees an alert and can
        /// press the button again.
        /// </summary>
        async Task SignUp()
        {
            try
            {
                // Marks the bottom button as busy for the whole call. The finally block clears it
                // on success and on every caught exception.
                BottomButtonIsBusy = true;
                // Writes the bound Tags object, with its current lists, into the sign-up model
                // that the command receives.
                nav.SignUpDetailsModel.Tags = Tags;
                await signUpCommand.Execute(nav.SignUpDetailsModel);
                await this.Close(true);
                await NavigateToVerification();
            }
            catch (DuplicatePhoneNumberException)
            {
                await this.DisplayAlert(Resources.SignUpView_RegisterExistingAccountTitle,
                                        Resources.SignUpView_RegisterExistingAccountMessage,
                                        Resources.AlertMessage_OK);
            }
            catch (DuplicateExecutionAccountException)
            {
                await this.DisplayAlert(Resources.SignUpView_RegisterErrorTitle,
                               string.Format(Resources.SignUpView_DuplicateAccountLinkErrorMessage, nav.ProductType),
                               Resources.AlertMessage_OK);
            }
            catch (Exception e)
            {
                await this.DisplayAlert(Resources.SignUpView_RegisterErrorTitle,
                                        Resources.SignUpView_RegisterErrorMessage + e.Message,
                                        Resources.AlertMessage_OK);
            }
            finally
            {
                BottomButtonIsBusy = false;
            }
        }

        async Task NavigateToVerification()
        {
            // Passes the country and mobile number from the sign-up model as the dialing code and
            // phone number for the verification screen.
            await this.Show<SignUpVerifyCodeViewModel>(new SignUpVerifyCodeViewModel.NavParameter()
            {
                DialingCode = nav.SignUpDetailsModel.Country,
                MobileNumber = nav.SignUpDetailsModel.MobileNum,
            });
        }

        /// <summary>
        /// All four validity checks read the bound Tags, not internalChildTags, and each passes
        /// when its list holds at least one item.
        /// </summary>
        bool IsTradingDurationSelectionValid()
        {
            return Tags.TradingExperiences.Any();
        }

        bool IsMarketSelectionValid()
        {
            return Tags.Markets.Any();
        }

        bool IsTradeDurationSelectionValid()
        {
            return Tags.TradingDurations.Any();
        }

        bool IsGoalSelectionValid()
        {
            return Tags.Goals.Any();
        }

        /// <summary>
        /// Maps an enum tag to display text through a resource lookup. For a value named X, it
        /// looks up "OnBoardingTags_X" in the current UI culture and, if no such resource exists,
        /// falls back to "X".
        /// </summary>
        public static string ToTagsString(OnBoardingTag tag)
        {
            var resName = $"OnBoardingTags_{tag.ToString()}";

            return Resx.Resources.ResourceManager.GetString(resName) ?? tag.ToString();
        }


        /// <summary>
        /// Supplied through Init. SignUp reads SignUpDetailsModel, both for the tags and for the
        /// verification phone details, and reads ProductType for the duplicate-account message.
        /// </summary>
        public class NavigationParameter
        {
            public SignUpDetailsModel SignUpDetailsModel { get; set; }
            public ExecutionAccountMode ExecutionAccountMode { get; set; }
            public ProductType ProductType { get; set; }
        }
    }

    /// <summary>
    /// Four lists of tag display strings, each starting empty. The same object is bound to the view
    /// and handed to the sign-up model.
    /// </summary>
    public class Tags
    {
        public List<string> TradingExperiences { get; set; } = new List<string>();
        public List<string> Markets { get; set; } = new List<string>();
        public List<string> TradingDurations { get; set; } = new List<string>();
        public List<string> Goals { get; set; } = new List<string>();
    }
}
