/*
 * Item view models for list templates: a base class holds an id, rank, show command, update flag,
 * photo and last image update time, and a user subclass adds names and flags. Each setter returns
 * early on an unchanged value, so change notifications fire only on real changes. Computed
 * properties are notified from the setters of the fields they read. The user subclass sets
 * ShowCommand in its constructor to open a profile page for its Id.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Views.Templates
{
	public abstract class ItemViewModel : BaseViewModel
	{
		string _id;
		public string Id
		{
			get => _id;
			set
			{
				if (string.Equals(_id, value, StringComparison.Ordinal))
					return;

				_id = value;
				OnPropertyChanged(nameof(Id));
			}
		}

		int _rank;
		public int Rank
		{
			get => _rank;
			set
			{
				if (_rank == value)
					return;

				_rank = value;
				// IsRankVisible is computed from Rank and has no setter, so its change is raised
				// here; Rank going from 0 to 3 flips it from false to true.
				OnPropertyChanged(nameof(IsRankVisible));
				OnPropertyChanged(nameof(Rank));
			}
		}

		ICommand _showCommand;
		public ICommand ShowCommand
		{
			get => _showCommand;
			set
			{
				if (Equals(_showCommand, value))
					return;

				_showCommand = value;
				OnPropertyChanged(nameof(ShowCommand));
			}
		}

		/// <summary>
		/// Zero counts as unranked; any other value, negative included, makes this true.
		/// </summary>
		public bool IsRankVisible => Rank != 0;

		bool _hasUpdates;
		public bool HasUpdates
		{
			get => _hasUpdates;
			set
			{
				if (_hasUpdates == value)
					return;

				_hasUpdates = value;
				OnPropertyChanged(nameof(HasUpdates));
			}
		}

		Xamarin.Forms.ImageSource _photoSource;
		public Xamarin.Forms.ImageSource PhotoSource
		{
			get => _photoSource;
			set => SetProperty(ref _photoSource, value);
		}

		DateTime? _lastImageUpdate;
		public DateTime? LastImageUpdate
		{
			get => _lastImageUpdate;
			set
			{
				if (Equals(LastImageUpdate, value))
					return;

				_lastImageUpdate = value;
				OnPropertyChanged(nameof(LastImageUpdate));
			}
		}
	}

	public class UserItemViewModel : ItemViewModel
	{
		string _firstName;
		/// <summary>
		/// Name has no backing field; the FirstName and LastName setters both raise its change so
		/// bound views refresh the combined name.
		/// </summary>
		public string Name => _firstName.ConcatFirstNameLastName(_lastName);

		public string FirstName
		{
			get => _firstName;
			set
			{
				if (string.Equals(_firstName, value, StringComparison.Ordinal))
					return;

				_firstName = value;
				OnPropertyChanged(nameof(Name));
				OnPropertyChanged(nameof(FirstName));
			}
		}

		string _lastName;
		public string LastName
		{
			get => _lastName;
			set
			{
				if (string.Equals(_lastName, value, StringComparison.Ordinal))
					return;

				_lastName = value;
				OnPropertyChanged(nameof(Name));
				OnPropertyChanged(nameof(LastName));
			}
		}

		bool _isMentor;
		public bool IsMentor
		{
			get => _isMentor;
			set
			{
				if (_isMentor == value)
					return;

				_isMentor = value;
				OnPropertyChanged(nameof(IsMentor));
			}
		}

		bool _isDemo;
		public bool IsDemo
		{
			get => _isDemo;
			set
			{
				if (_isDemo == value)
					return;

				_isDemo = value;
				OnPropertyChanged(nameof(IsDemo));
			}
		}

		bool _isFollowing;
		public bool IsFollowing
		{
			get => _isFollowing;
			set
			{
				if (_isFollowing == value)
					return;

				_isFollowing = value;
				OnPropertyChanged(nameof(IsFollowing));
			}
		}

		Models.RankedData _rankedData;
		public Models.RankedData RankedData
		{
			get => _rankedData;
			set
			{
				if (Equals(_rankedData, value))
					return;

				_rankedData = value;
				OnPropertyChanged(nameof(RankedData));
			}
		}

		public UserItemViewModel()
		{
			ShowCommand = new AsyncCommand(OnShowCommand);
		}

		async Task OnShowCommand()
		{
			// IsBusy drops a second run while one is in flight, such as a double tap; the finally
			// block clears it even if Show throws.
			if (IsBusy)
				return;
			IsBusy = true;
			try
			{
				// Id is read when the command runs, not when it is created, so a later Id change
				// is picked up.
				await this.Show<Profile.ProfileViewModel>(new Profile.ProfileViewModel.NavObj
				{
					UserId = Id
				}, true, true);
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
