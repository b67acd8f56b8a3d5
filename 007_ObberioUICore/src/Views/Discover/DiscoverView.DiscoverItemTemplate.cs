/*
 * Builds the visual tree for one row of the discover list entirely in code and returns it from
 * LoadDataTemplate. The tree has a padded root grid with a single-tap command and an inner
 * 78-unit-high grid holding the profile image, rank, name with mentor icon, ranked caption and
 * arrow. Every binding is a path on the row's binding context. Colors, fonts and the converter
 * come from FindResource, which searches the parent elements given to the constructor and then the
 * application's resources.
 */
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Discover
{
    public partial class DiscoverView : BaseView
    {
        private sealed partial class DiscoverItemTemplate
        {
            /// <summary>
            /// The elements whose resources are searched before the application's, nearest first.
            /// </summary>
            private readonly object[] parentValues;

            /// <summary>
            /// The order of the arguments is the search order, so a key defined on an earlier
            /// element hides the same key on a later one. Entries that are not VisualElements are
            /// skipped, and an empty list means only application resources are searched.
            /// </summary>
            internal DiscoverItemTemplate(params object[] parentValues)
            {
                this.parentValues = parentValues;
            }

            /// <summary>
            /// Each call creates new elements, so no view instance is shared between rows.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var root = new Grid
                {
                    Padding = new Thickness(10, 0, 0, 0),
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };
                // The key must resolve to a Color, because unboxing a null result into the Color
                // value type throws.
                root.BackgroundColor = (Color)FindResource("BackgroundColor");

                // The recognizer sits on the root, which covers the whole row, so a tap anywhere
                // runs the item's ShowCommand.
                var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowCommand");
                root.GestureRecognizers.Add(tap);

                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // The inner grid spans both columns, so this star split does not change its width.
                // For a width of 130, the columns would be 100 and 30. The second Auto row has no
                // children and so takes no height.
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.3, GridUnitType.Star) });

                var content = new Grid
                {
                    HeightRequest = 78,
                    Margin = new Thickness(0, 0, 20, 0),
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };
                Grid.SetRow(content, 0);
                Grid.SetColumn(content, 0);
                // Spanning both root columns lets the inner grid fill the full row width minus the
                // left padding.
                Grid.SetColumnSpan(content, 2);
                content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // There are four inner columns: image (Auto), rank (Auto), name and caption
                // (Star), and arrow (Auto). Only the name column absorbs spare width.
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var profileImage = new ProfileImage
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 55,
                    HeightRequest = 55,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(profileImage, 0);
                Grid.SetRow(profileImage, 0);
                profileImage.SetBinding(ProfileImage.UserIdProperty, "Id");
                profileImage.SetBinding(ProfileImage.LastUploadedProperty, "LastImageUpdate");
                profileImage.SetBinding(ProfileImage.FirstNameProperty, "FirstName");
                profileImage.SetBinding(ProfileImage.LastNameProperty, "LastName");
                content.Children.Add(profileImage);

                var rankLabel = new Label();
                // Visibility and text are bound separately, so the rank can be hidden per item
                // through IsRankVisible.
                rankLabel.SetBinding(VisualElement.IsVisibleProperty, "IsRankVisible");
                Grid.SetRow(rankLabel, 0);
                Grid.SetColumn(rankLabel, 1);
                rankLabel.SetBinding(Label.TextProperty, "Rank");
                rankLabel.HorizontalTextAlignment = TextAlignment.Center;
                rankLabel.TextColor = (Color)FindResource("ParagraphColor");
                rankLabel.FontSize = 17;
                rankLabel.FontFamily = (string)FindResource("RobotoBoldFontStyle");
                rankLabel.Margin = new Thickness(10, 19, 0, 0);
                content.Children.Add(rankLabel);

                // The top margin of 19 matches the rank label, so name and rank share a baseline
                // area. The caption below lies in the same cell and sits under the name.
                var nameStack = new StackLayout
                {
                    Margin = new Thickness(10, 19, 0, 36),
                    Orientation = StackOrientation.Horizontal
                };
                Grid.SetRow(nameStack, 0);
                Grid.SetColumn(nameStack, 2);

                var mentorIcon = new Image
                {
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(0)
                };
                // The mentor icon appears before the name only when IsMentor is true.
                mentorIcon.SetBinding(VisualElement.IsVisibleProperty, "IsMentor");
                mentorIcon.HeightRequest = 18;
                mentorIcon.WidthRequest = 18;
                mentorIcon.Source = "mentor_icon";
                nameStack.Children.Add(mentorIcon);

                var nameLabel = new Label
                {
                    Margin = new Thickness(0, 0, 20, 0),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontSize = 17
                };
                nameLabel.FontFamily = (string)FindResource("RobotoRegularFontStyle");
                nameLabel.TextColor = (Color)FindResource("ParagraphColor");
                nameLabel.HorizontalTextAlignment = TextAlignment.Start;
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameStack.Children.Add(nameLabel);
                content.Children.Add(nameStack);

                var arrowIcon = new Image
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(0, 24, 0, 22),
                    HeightRequest = 31,
                    WidthRequest = 31,
                    Aspect = Aspect.AspectFit
                };
                Grid.SetRow(arrowIcon, 0);
                Grid.SetColumn(arrowIcon, 3);
                arrowIcon.Source = "right_arrow_icon";
                content.Children.Add(arrowIcon);

                // This label shares column 2 and row 0 with the name stack. Its top margin of 45
                // places it below the name line instead of over it.
                var rankedLabel = new Label();
                rankedLabel.TextColor = (Color)FindResource("CaptionColor");
                Grid.SetRow(rankedLabel, 0);
                Grid.SetColumn(rankedLabel, 2);
                rankedLabel.HorizontalTextAlignment = TextAlignment.Start;
                rankedLabel.FontFamily = (string)FindResource("RobotoRegularFontStyle");
                // Letter spacing goes through an attached property, and its value is a nullable
                // float.
                rankedLabel.SetValue(FontExtensions.LetterSpacingInPtProperty, new float?(0.3f));
                // The converter is looked up by key like the other resources and turns RankedData
                // into the caption text.
                var rankedConverter = (IValueConverter)FindResource("DiscoverRankedTypeToStringConverterKey");
                rankedLabel.SetBinding(Label.TextProperty, new Binding("RankedData", converter: rankedConverter));
                rankedLabel.FontSize = 12;
                rankedLabel.Margin = new Thickness(10, 45, 0, 16);
                rankedLabel.LineBreakMode = LineBreakMode.TailTruncation;
                content.Children.Add(rankedLabel);

                root.Children.Add(content);
                return root;
            }

            /// <summary>
            /// The first match wins. Only each element's own Resources dictionary is checked, not
            /// its ancestors'. The method returns null when no source has the key.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null)
                    {
                        object value;
                        if (element.Resources.TryGetValue(key, out value))
                            return value;
                    }
                }

                // The null-conditional check covers both a missing current application and a
                // missing resource dictionary.
                if (Application.Current?.Resources != null)
                {
                    object appValue;
                    if (Application.Current.Resources.TryGetValue(key, out appValue))
                        return appValue;
                }

                return null;
            }
        }
    }
}
