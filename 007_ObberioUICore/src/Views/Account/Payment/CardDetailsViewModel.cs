/*
 * Edits a card's holder name, number, expiry month and year, and CVV, seeding them from a
 * navigation object and writing them back on submit. The bottom button strips spaces and dashes
 * from the number, runs the validator below, copies the fields into the navigation object,
 * converts it and executes the update command, then closes to the marked target. A CardException
 * turns its failure code into a localized message, and any other exception shows a generic error.
 * The busy flags block re-entry and are always cleared afterwards.
 */
using FluentValidation;
using MvvmHelpers;
using Obberio.UI.Core;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Resx;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Views.Account.Payment
{
	public class CardDetailsViewModel : BaseBottomButtonViewModel
	{
		private string _name;
		public string Name
		{
			get { return _name; }
			set
			{
				if (string.Equals(_name, value, StringComparison.Ordinal))
					return;
				_name = value;
				OnPropertyChanged();
			}
		}

		private string _cardNumber;
		public string CardNumber
		{
			get { return _cardNumber; }
			set
			{
				if (string.Equals(_cardNumber, value, StringComparison.Ordinal))
					return;
				_cardNumber = value;
				OnPropertyChanged();
			}
		}

		private string _expiryMonth;
		public string ExpiryMonth
		{
			get { return _expiryMonth; }
			set
			{
				if (string.Equals(_expiryMonth, value, StringComparison.Ordinal))
					return;
				_expiryMonth = value;
				OnPropertyChanged();
			}
		}

		private string _expiryYear;
		public string ExpiryYear
		{
			get { return _expiryYear; }
			set
			{
				if (string.Equals(_expiryYear, value, StringComparison.Ordinal))
					return;
				_expiryYear = value;
				OnPropertyChanged();
			}
		}

		private string _cvv;
		public string Cvv
		{
			get { return _cvv; }
			set
			{
				if (string.Equals(_cvv, value, StringComparison.Ordinal))
					return;
				_cvv = value;
				OnPropertyChanged();
			}
		}

		private readonly IUpdateSubscriptionPaymentDetailsCommand _updateCommand;

		private readonly CardDetailsViewModelValidator _validator = new CardDetailsViewModelValidator();

		private PaymentDetailsNavObj _nav;

		/// <summary>
		/// Two-digit invariant strings "01" to "12", which IsExpiryValid parses back with
		/// int.TryParse.
		/// </summary>
		public string[] Months { get; } = Enumerable.Range(1, 12).Select(i => i.ToString("D2", CultureInfo.InvariantCulture)).ToArray();

		/// <summary>
		/// The current year and the following fourteen, fixed once when the view model is created.
		/// </summary>
		public string[] Years { get; } = Enumerable.Range(0, 15).Select(i =>
		{
			var year = DateTime.Now;
			year = year.AddYears(i);
			return year.Year.ToString("D", CultureInfo.InvariantCulture);
		}).ToArray();

		public CardDetailsViewModel(IUpdateSubscriptionPaymentDetailsCommand updateCommand)
		{
			_updateCommand = updateCommand;
		}

		/// <summary>
		/// Must run before the bottom button is pressed, because OnBottomButton writes straight
		/// into _nav.
		/// </summary>
		public void Init(PaymentDetailsNavObj nav)
		{
			_nav = nav;
			Name = _nav.Name;
			CardNumber = _nav.CardNumber;
			ExpiryMonth = _nav.ExpiryMonth;
			ExpiryYear = _nav.ExpiryYear;
			Cvv = _nav.Cvv;
		}

		protected override async Task OnBottomButton()
		{
			// Ignores a second tap while a submit is still running.
			if (IsBusy)
				return;

			IsBusy = true;
			BottomButtonIsBusy = true;

			try
			{
				// For example, "4111 1111-1111 1111" becomes "4111111111111111" before the card
				// rule runs. It goes through the setter, so the view shows the stripped value.
				// Null stays null.
				CardNumber = CardNumber?.Replace(" ", "")?.Replace("-", "");

				// Returning here still runs the finally block, so the busy flags are reset.
				if (!await Validate())
					return;

				_nav.Name = Name;
				_nav.CardNumber = CardNumber;
				_nav.ExpiryMonth = ExpiryMonth;
				_nav.ExpiryYear = ExpiryYear;
				_nav.Cvv = Cvv;

				var paymentDetails = _nav.ToPaymentDetails();
				await _updateCommand.Execute(paymentDetails);

				await this.CloseToTarget<UpdatePaymentDetailsCloseTargetAttribute>(true);
			}
			catch (CardException ex)
			{
				// The resource key is the prefix plus the code, so code "X" looks up
				// "CardDetailsView_X".
				var message = Resources.ResourceManager.GetString("CardDetailsView_" + ex.FailureCode);
				await this.DisplayAlert(Resources.AlertMessage_ErrorTitle,
								   message,
								   Resources.AlertMessage_OK);
			}
			catch (Exception)
			{
				await this.DisplayAlert(Resources.AlertMessage_ErrorTitle,
								   Resources.CardDetailsView_ErrorDescription,
								   Resources.AlertMessage_OK);
			}
			finally
			{
				BottomButtonIsBusy = false;
				IsBusy = false;
			}
		}

		private async Task<bool> Validate()
		{
			var result = _validator.Validate(this);

			if (result.IsValid)
				return true;

			// Every error is preceded by a line break, so each one sits on its own line.
			var message = new StringBuilder();
			foreach (var item in result.Errors)
			{
				message.AppendLine();
				message.Append(item.ErrorMessage);
			}
			await this.DisplayAlert(Resources.AddressDetails_ValidationErrorsTitle,
							   message.ToString(),
							   Resources.AlertMessage_OK);
			return false;
		}
	}

	/// <summary>
	/// Carries a failure code that OnBottomButton uses to pick a localized alert message.
	/// </summary>
	public class CardException : Exception
	{
		public string FailureCode { get; }

		public CardException(string failureCode)
		{
			FailureCode = failureCode;
		}
	}

	public class CardDetailsViewModelValidator : AbstractValidator<CardDetailsViewModel>
	{
		public CardDetailsViewModelValidator()
		{
			RuleFor(vm => vm.Name)
				.NotEmpty();

			RuleFor(vm => vm.CardNumber)
				.CreditCard();

			RuleFor(vm => vm.Cvv)
				.NotEmpty()
				.Length(3, 4);

			// Attached to ExpiryYear but checks month and year together, so an expiry error is
			// reported under ExpiryYear.
			RuleFor(vm => vm.ExpiryYear)
				.Must((vm, _) => IsExpiryValid(vm))
				.WithMessage(Resources.CardDetailsViewModelValidator_ExpiryDateError);
		}

		private bool IsExpiryValid(CardDetailsViewModel vm)
		{
			var now = DateTime.Now;

			if (string.IsNullOrWhiteSpace(vm.ExpiryMonth))
				return false;

			if (!int.TryParse(vm.ExpiryMonth, out int expiryMonth))
				return false;

			if (expiryMonth < 1 || expiryMonth > 12)
				return false;
			
			if (string.IsNullOrWhiteSpace(vm.ExpiryYear))
				return false;

			if (!int.TryParse(vm.ExpiryYear, out int expiryYear))
				return false;

			// A card stays valid through its whole expiry month. A card expiring in the current
			// year passes while its month is the current month or later, and fails once that month
			// has passed.
			return expiryYear > now.Year || (expiryYear == now.Year && expiryMonth >= now.Month);
		}
	}
}
