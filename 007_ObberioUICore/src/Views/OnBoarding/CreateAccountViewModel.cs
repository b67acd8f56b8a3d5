/*
 * Collects the details for a new account on an onboarding screen, checks them, and then either
 * passes them on to a tags screen or signs up and opens code verification. Each bound property
 * raises a change notification only when its value really changes. The date of birth doubles as an
 * "unset" marker: it is compared with a default fixed when the type loads, eighteen years before
 * the current UTC time. OnBottomButton drives the flow: it checks the user details, then the phone
 * number, picks the environment from the trimmed mobile number and builds the sign-up payload.
 * IsBusy and BottomButtonIsBusy are held for the whole run.
 */
namespace Obberio.UI.Core.Views.OnBoarding
{
	using System;
	using System.Collections.ObjectModel;
	using System.Text;
	using System.Threading.Tasks;
	using Commands;
	using FluentValidation.Results;
	using Models;
	using Resx;
	using Views.Tags;

	public class CreateAccountViewModel : BaseBottomButtonViewModel
	{
		private readonly IEnvironmentManager environmentManager;
		private readonly ISignUpCommand signUpCommand;
		private string title;
		private string email;
		private string firstName;
		private string surname;
		private PhoneNumberViewModel phoneNumber;
		/// <summary>
		/// Static fields are set before any instance exists, so this field reads the computed
		/// default and not an empty DateTime.
		/// </summary>
		private DateTime dateOfBirth = defaultDateOfBirth;
		private bool isDatePlaceholderVisible = true;
		private ObservableCollection<string> titles = new ObservableCollection<string>
		{
			Resources.UserDetailsView_Saluatation_Mr,
			Resources.UserDetailsView_Saluatation_Mrs,
			Resources.UserDetailsView_Saluatation_Miss,
			Resources.UserDetailsView_Saluatation_Dr
		};
		/// <summary>
		/// This value is computed once per process, and any date equal to it counts as "not chosen"
		/// both here and in OnBottomButton.
		/// </summary>
		private static readonly DateTime defaultDateOfBirth = DateTime.UtcNow.AddYears(-18);

		private readonly UserDetailsValidator userDetailsValidator = new UserDetailsValidator();


		public string Title
		{
			get => title;
			set
			{
				if (string.Equals(title, value, StringComparison.Ordinal))
				{
					return;
				}
				title = value;
				OnPropertyChanged();
			}
		}

		public string Email
		{
			get => email;
			set
			{
				if (string.Equals(email, value, StringComparison.Ordinal))
				{
					return;
				}
				email = value;
				OnPropertyChanged();
			}
		}

		public string FirstName
		{
			get => firstName;
			set
			{
				if (string.Equals(firstName, value, StringComparison.Ordinal))
				{
					return;
				}
				firstName = value;
				OnPropertyChanged();
			}
		}

		public string Surname
		{
			get => surname;
			set
			{
				if (string.Equals(surname, value, StringComparison.Ordinal))
				{
					return;
				}
				surname = value;
				OnPropertyChanged();
			}
		}

		public PhoneNumberViewModel PhoneNumber
		{
			get => phoneNumber;
			set
			{
				if (Equals(phoneNumber, value))
				{
					return;
				}
				phoneNumber = value;
				OnPropertyChanged();
			}
		}

		public DateTime DateOfBirth
		{
			get => dateOfBirth;
			set
			{
				if (Equals(dateOfBirth, value))
				{
					return;
				}
				dateOfBirth = value;
				OnPropertyChanged();
				// Compares against the sentinel, so the flag is false once a real date differs from
				// the default, and true when the default is set again.
				IsDatePlaceholderVisible = value == defaultDateOfBirth;
			}
		}

		public bool IsDatePlaceholderVisible
		{
			get => isDatePlaceholderVisible;
			set
			{
				if (isDatePlaceholderVisible == value)
				{
					return;
				}
				isDatePlaceholderVisible = value;
				OnPropertyChanged();
			}
		}

		public ObservableCollection<string> Titles
		{
			get => titles;
			private set
			{
				if (Equals(Titles, value))
				{
					return;
				}
				titles = value;
				OnPropertyChanged();
			}
		}

		public CreateAccountViewModel(IEnvironmentManager environmentManager, PhoneNumberViewModel phoneNumber, ISignUpCommand signUpCommand)
		{
			this.environmentManager = environmentManager;
			this.signUpCommand = signUpCommand;
			PhoneNumber = phoneNumber;
		}

		public void Init() => PhoneNumber.Init();

		protected override async Task OnBottomButton()
		{
			// A tap that arrives while a run is still in progress returns at once, so sign-up is
			// not sent twice.
			if (IsBusy)
			{
				return;
			}

			IsBusy = true;
			BottomButtonIsBusy = true;
			try
			{
				UserDetailsModel userDetails = new UserDetailsModel
				{
					Title = Title,
					FirstName = FirstName,
					Surname = Surname,
					Email = Email,
					DateOfBirth = DateOfBirth == defaultDateOfBirth ? (DateTime?)null : DateOfBirth
				};

				ValidationResult validationResult = userDetailsValidator.Validate(userDetails);
				if (!validationResult.IsValid)
				{
					await RaiseValidationError(validationResult);
					return;
				}

				// Phone validation runs only after the user details pass. On failure the method
				// returns here without raising an alert of its own.
				if (!await PhoneNumber.Validate())
				{
					return;
				}

				// The number is trimmed once and reused, so the environment choice and the payload
				// see the same string.
				string mobileNumber = PhoneNumber.MobileNumber.Trim();

				environmentManager.SetEnvironment(mobileNumber);

				// By this point validation has passed. Email may be null, and `?.Trim()` keeps it
				// null, while the names are trimmed directly.
				SignUpDetailsModel url = new SignUpDetailsModel
				{
					Country = PhoneNumber.SelectedCountry.DialingCode,
					MobileNum = mobileNumber,
					FirstName = FirstName.Trim(),
					LastName = Surname.Trim(),
					Email = Email?.Trim(),
					DateOfBirth = DateOfBirth,
					Title = Title
				};

				// With tags enabled, no sign-up request is sent from this screen; the details go
				// to the tags screen.
				if (AppConfig.Settings.IsOnboardingTagsEnabled)
				{
					await NavigateToTags(url);

					return;
				}

				await SignUp(url);
			}
			finally
			{
				// Clears both flags on every exit, including validation returns and exceptions.
				BottomButtonIsBusy = false;
				IsBusy = false;
			}
		}

		private async Task RaiseValidationError(ValidationResult validationResult)
		{
			StringBuilder errorMessages = new StringBuilder(); // builder to display user detail errors
			foreach (FluentValidation.Results.ValidationFailure validationFailure in validationResult.Errors)
			{
				// Each message is preceded by a line break, so the failures "A" and "B" become
				// "\nA\nB".
				errorMessages.Append(Environment.NewLine);
				errorMessages.Append(validationFailure.ErrorMessage);
			}

			await this.DisplayAlert(Resources.UserDetails_ValidationErrorsTitle,
									errorMessages.ToString(),
									Resources.AlertMessage_OK);
		}

		private async Task SignUp(SignUpDetailsModel signUpDetails)
		{
			try
			{
				// Also set by the caller. Here it is cleared in the finally block, before the
				// caller's own reset.
				BottomButtonIsBusy = true;
				await signUpCommand.Execute(signUpDetails);
				// Verification opens only when Execute completes without throwing.
				await NavigateToVerification(signUpDetails);
			}
			catch (DuplicatePhoneNumberException)
			{
				await this.DisplayAlert(Resources.SignUpView_RegisterExistingAccountTitle,
										Resources.SignUpView_RegisterExistingAccountMessage,
										Resources.AlertMessage_OK);
			}
			catch (Exception e)
			{
				// The exception text is appended straight after the localized message, with no
				// separator.
				await this.DisplayAlert(Resources.SignUpView_RegisterErrorTitle,
										Resources.SignUpView_RegisterErrorMessage + e.Message,
										Resources.AlertMessage_OK);
			}
			finally
			{
				BottomButtonIsBusy = false;
			}
		}

		private async Task NavigateToTags(SignUpDetailsModel signUpDetails)
			=> await this.Show<OnBoardingTagsViewModel>(new OnBoardingTagsViewModel.NavigationParameter { SignUpDetailsModel = signUpDetails }, animate: true);

		private async Task NavigateToVerification(SignUpDetailsModel signUpDetails)
			=> await this.Show<SignUpVerifyCodeViewModel>(new SignUpVerifyCodeViewModel.NavParameter
			{
				DialingCode = signUpDetails.Country,
				MobileNumber = signUpDetails.MobileNum
			}, animate: true);
	}
}
