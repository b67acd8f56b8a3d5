/*
 * Builds a profile header in code: picture and name, account status with copy and follow actions,
 * and four tappable statistics, each bound by property path to the BindingContext.
 * InitializeComponent first hands off to runtime XAML loading when it can; otherwise it builds the
 * tree by hand, resolving styles, colors and converters through FindStaticResource.
 */
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Profile
{
	public partial class ProfileHeaderTemplate : global::Xamarin.Forms.Grid
	{
		/// <summary>
		/// When either loader check succeeds, it returns early and none of the hand-built layout
		/// below runs.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent()
		{
			global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery _ResourceLoadingQuery = new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery();
			if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled) {
				_ResourceLoadingQuery.AssemblyName = typeof (global::Obberio.UI.Core.Views.Profile.ProfileHeaderTemplate).GetTypeInfo().Assembly.GetName();
				_ResourceLoadingQuery.ResourcePath = "Views/Profile/ProfileHeaderTemplate.xaml";
				_ResourceLoadingQuery.Instance = this;
				if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(_ResourceLoadingQuery)) {
					__InitComponentRuntime();
					return;
				}
			}
			if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider (GetType()) != null) {
				__InitComponentRuntime ();
				return;
			}

			BackgroundColor = (Color)FindStaticResource("BackgroundColor");
			ColumnSpacing = 0;
			RowSpacing = 0;
			Padding = new Thickness(0);
			Margin = new Thickness(20, 0, 20, 0);
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			// Picture and name
			var nameGrid = new Grid
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0),
				ColumnSpacing = 0,
				RowSpacing = 0
			};
			CompressedLayout.SetIsHeadless(nameGrid, true);
			Grid.SetRow(nameGrid, 0);
			Grid.SetColumn(nameGrid, 0);
			nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
			nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			nameGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var profileImage = new ProfileImage
			{
				HeightRequest = 100,
				WidthRequest = 100
			};
			Grid.SetRow(profileImage, 0);
			Grid.SetColumn(profileImage, 0);
			profileImage.SetBinding(ProfileImage.UserIdProperty, new Binding("UserId"));
			profileImage.SetBinding(ProfileImage.FirstNameProperty, new Binding("FirstName"));
			profileImage.SetBinding(ProfileImage.LastNameProperty, new Binding("LastName"));
			profileImage.SetBinding(ProfileImage.LastUploadedProperty, new Binding("LastPictureUploaded"));
			nameGrid.Children.Add(profileImage);

			var fullNameLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Fill,
				TextColor = (Color)FindStaticResource("ParagraphColor"),
				HorizontalTextAlignment = TextAlignment.Start,
				LineBreakMode = LineBreakMode.WordWrap,
				Style = (Style)FindStaticResource("LabelBoldFontWithPointThreeSpacing"),
				Margin = new Thickness(15, 0, 0, 0),
				FontSize = 22
			};
			Grid.SetColumn(fullNameLabel, 1);
			Grid.SetRow(fullNameLabel, 0);
			fullNameLabel.SetBinding(Label.TextProperty, new Binding("FullName"));
			nameGrid.Children.Add(fullNameLabel);

			Children.Add(nameGrid);

			// Account status and actions
			var accountGrid = new Grid
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0, 20, 0, 0),
				ColumnSpacing = 0,
				RowSpacing = 0
			};
			Grid.SetRow(accountGrid, 1);
			Grid.SetColumn(accountGrid, 0);
			accountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			accountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			accountGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var accountInfoStack = new StackLayout
			{
				Margin = new Thickness(0),
				Spacing = 0
			};
			Grid.SetRow(accountInfoStack, 0);
			Grid.SetColumn(accountInfoStack, 0);

			var accountStatusLabel = new Label
			{
				TextColor = (Color)FindStaticResource("PrimaryColor"),
				FontSize = 15,
				Style = (Style)FindStaticResource("LabelRegularFontWithPointThreeSpacing")
			};
			accountStatusLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasExecutionAccount"));
			var demoTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsDemo"),
				Value = "True"
			};
			demoTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = global::Obberio.UI.Core.Resx.Resources.AccountInformationView_Status_Demo });
			accountStatusLabel.Triggers.Add(demoTrigger);
			var liveTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsDemo"),
				Value = "False"
			};
			liveTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = global::Obberio.UI.Core.Resx.Resources.AccountInformationView_Status_Live });
			accountStatusLabel.Triggers.Add(liveTrigger);
			accountInfoStack.Children.Add(accountStatusLabel);

			var joinedLabel = new Label
			{
				TextColor = (Color)FindStaticResource("CaptionColor"),
				FontSize = 15,
				Style = (Style)FindStaticResource("LabelRegularFontWithPointThreeSpacing"),
				Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(0, 4, 0, 0) : new Thickness(0)
			};
			joinedLabel.SetBinding(Label.TextProperty, new Binding("JoinedDate", stringFormat: "Joined {0}"));
			accountInfoStack.Children.Add(joinedLabel);

			accountGrid.Children.Add(accountInfoStack);

			var actionsStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal,
				Margin = new Thickness(0, 0, 0, 0),
				Padding = new Thickness(0)
			};
			Grid.SetRow(actionsStack, 0);
			Grid.SetColumn(actionsStack, 1);

			var copyStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				Spacing = 0,
				Orientation = StackOrientation.Horizontal
			};
			copyStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCopyEnabled"));

			var copyButton = new Button
			{
				Style = (Style)FindStaticResource("PrimaryButtonStyle"),
				Padding = new Thickness(10),
				WidthRequest = 82,
				HeightRequest = 38,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Text = global::Obberio.UI.Core.Resx.Resources.Copy_Text
			};
			copyButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAutoCopy"));
			copyButton.SetBinding(Button.CommandProperty, new Binding("ShowAutoCopyCommand"));
			copyStack.Children.Add(copyButton);

			var editCopyButton = new Button
			{
				Style = (Style)FindStaticResource("SecondaryButtonStyle"),
				Padding = new Thickness(10),
				WidthRequest = 82,
				HeightRequest = 38,
				Text = global::Obberio.UI.Core.Resx.Resources.EditCopy_Text,
				FontSize = 12
			};
			editCopyButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanEditAutoCopy"));
			editCopyButton.SetBinding(Button.CommandProperty, new Binding("ShowUpdateAutoCopyCommand"));
			copyStack.Children.Add(editCopyButton);

			actionsStack.Children.Add(copyStack);

			var followButton = new Button
			{
				IsVisible = false,
				Style = (Style)FindStaticResource("PrimaryButtonStyle"),
				WidthRequest = 82,
				HeightRequest = 38,
				Text = global::Obberio.UI.Core.Resx.Resources.Discover_Follow,
				FontSize = 12
			};
			followButton.SetBinding(Button.CommandProperty, new Binding("FollowCommand"));
			var followTrigger = new MultiTrigger(typeof(Button));
			followTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsCurrentUser"), Value = "False" });
			followTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsCurrentUserFollowing"), Value = "False" });
			followTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
			followButton.Triggers.Add(followTrigger);
			actionsStack.Children.Add(followButton);

			var unfollowButton = new Button
			{
				IsVisible = false,
				Style = (Style)FindStaticResource("SecondaryButtonStyle"),
				WidthRequest = 82,
				HeightRequest = 38,
				Text = global::Obberio.UI.Core.Resx.Resources.ProfileHeader_UnfollowLabel
			};
			unfollowButton.SetBinding(Button.CommandProperty, new Binding("UnfollowCommand"));
			var unfollowTrigger = new MultiTrigger(typeof(Button));
			unfollowTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsCurrentUser"), Value = "False" });
			unfollowTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsCurrentUserFollowing"), Value = "True" });
			unfollowTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
			unfollowButton.Triggers.Add(unfollowTrigger);
			actionsStack.Children.Add(unfollowButton);

			accountGrid.Children.Add(actionsStack);

			Children.Add(accountGrid);

			// Statistics
			var statsGrid = new Grid
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0, 30, 0, 20),
				ColumnSpacing = 4,
				RowSpacing = 5
			};
			Grid.SetRow(statsGrid, 2);
			Grid.SetColumn(statsGrid, 0);
			statsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			statsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var followingStack = new StackLayout { Spacing = 10 };
			var followingTap = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1,
				CommandParameter = true
			};
			followingTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowFollowListCommand"));
			followingStack.GestureRecognizers.Add(followingTap);
			followingStack.Children.Add(CreateStatHeaderLabel(global::Obberio.UI.Core.Resx.Resources.ProfileHeader_FollowingHeader));
			followingStack.Children.Add(CreateStatValueLabel("FollowingCount", "FormatStatConverter"));
			statsGrid.Children.Add(followingStack);

			var followersStack = new StackLayout { Spacing = 10 };
			Grid.SetColumn(followersStack, 1);
			var followersTap = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1,
				CommandParameter = false
			};
			followersTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowFollowListCommand"));
			followersStack.GestureRecognizers.Add(followersTap);
			followersStack.Children.Add(CreateStatHeaderLabel(global::Obberio.UI.Core.Resx.Resources.ProfileHeader_FollowersHeader));
			followersStack.Children.Add(CreateStatValueLabel("FollowerCount", "FormatStatConverter"));
			statsGrid.Children.Add(followersStack);

			var signalsStack = new StackLayout { Spacing = 10 };
			Grid.SetColumn(signalsStack, 2);
			var signalsTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			signalsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowSignalProvidersCommand"));
			signalsStack.GestureRecognizers.Add(signalsTap);
			signalsStack.Children.Add(CreateStatHeaderLabel(global::Obberio.UI.Core.Resx.Resources.ProfileView_Title_Signals));
			signalsStack.Children.Add(CreateStatValueLabel("SignalsCount", "IntToStringConverter"));
			statsGrid.Children.Add(signalsStack);

			var copiersStack = new StackLayout { Spacing = 10 };
			Grid.SetColumn(copiersStack, 3);
			var copiersTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			copiersTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowCopiersCommand"));
			copiersStack.GestureRecognizers.Add(copiersTap);
			copiersStack.Children.Add(CreateStatHeaderLabel(global::Obberio.UI.Core.Resx.Resources.ProfileView_Title_Copiers));
			copiersStack.Children.Add(CreateStatValueLabel("CopiersCount", "IntToStringConverter"));
			statsGrid.Children.Add(copiersStack);

			Children.Add(statsGrid);
		}

		private Label CreateStatHeaderLabel(string text)
		{
			return new Label
			{
				Style = (Style)FindStaticResource("LabelRegularFontWithPointThreeSpacing"),
				TextColor = (Color)FindStaticResource("CaptionColor"),
				FontSize = 12,
				Text = text
			};
		}

		private Label CreateStatValueLabel(string path, string converterKey)
		{
			var label = new Label
			{
				TextColor = (Color)FindStaticResource("ParagraphColor"),
				FontSize = 22,
				Style = (Style)FindStaticResource("LabelRegularFontWithPointThreeSpacing")
			};
			// The converter is looked up once, when the label is built, so a missing key throws
			// before the label is returned.
			label.SetBinding(Label.TextProperty, new Binding(path, converter: (IValueConverter)FindStaticResource(converterKey)));
			return label;
		}

		private object FindStaticResource(string key)
		{
			object value;
			// The grid's own Resources are searched first, so a local key hides an
			// application-wide one of the same name.
			if (Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			// Also reached when Application.Current is null.
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}
	}
}
