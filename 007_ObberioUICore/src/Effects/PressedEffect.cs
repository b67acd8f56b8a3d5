/*
 * Attached bindable properties let XAML switch a pressed-state effect on any view and store its
 * colors, container flag, command and command parameter on that view. Setting HasPressedEffect to
 * true adds a ButtonPressedEffect to the view's Effects; setting it to false removes the first one
 * found. The remaining properties are only stored on the view; nothing in this class reads them.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Obberio.UI.Core.Effects
{
    /// <summary>
    /// Keeps the linker from stripping these members, which XAML reaches only by name.
    /// </summary>
    [Preserve(AllMembers = true)]
    public static class PressedEffect
    {
        /// <summary>
        /// Defaults to false, so no effect is present until it is set; the change callback runs
        /// only when the stored value actually changes.
        /// </summary>
        public static readonly BindableProperty HasPressedEffectProperty =
            BindableProperty.CreateAttached("HasPressedEffect", typeof(bool), typeof(PressedEffect), false,
                propertyChanged: OnHasPressedEffectChanged);

        public static bool GetHasPressedEffect(BindableObject view)
        {
            return (bool)view.GetValue(HasPressedEffectProperty);
        }

        public static void SetHasPressedEffect(BindableObject view, bool value)
        {
            view.SetValue(HasPressedEffectProperty, value);
        }

        /// <summary>
        /// Defaults to White, while PressedColor below defaults to Gray.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(PressedEffect), Color.White);

        public static Color GetBackgroundColor(BindableObject view)
        {
            return (Color)view.GetValue(BackgroundColorProperty);
        }

        public static void SetBackgroundColor(BindableObject view, Color value)
        {
            view.SetValue(BackgroundColorProperty, value);
        }

        public static readonly BindableProperty PressedColorProperty =
            BindableProperty.CreateAttached("PressedColor", typeof(Color), typeof(PressedEffect), Color.Gray);

        public static Color GetPressedColor(BindableObject view)
        {
            return (Color)view.GetValue(PressedColorProperty);
        }

        public static void SetPressedColor(BindableObject view, Color value)
        {
            view.SetValue(PressedColorProperty, value);
        }

        /// <summary>
        /// Defaults to false; like the colors, it is stored here without being read by this class.
        /// </summary>
        public static readonly BindableProperty IsContainerProperty =
            BindableProperty.CreateAttached("IsContainer", typeof(bool), typeof(PressedEffect), false);

        public static bool GetIsContainer(BindableObject view)
        {
            return (bool)view.GetValue(IsContainerProperty);
        }

        public static void SetIsContainer(BindableObject view, bool value)
        {
            view.SetValue(IsContainerProperty, value);
        }

        /// <summary>
        /// Defaults to null; the command is kept on the view but is never executed here.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(PressedEffect), default(ICommand));

        public static ICommand GetCommandProperty(BindableObject view)
        {
            return (ICommand)view.GetValue(CommandProperty);
        }

        public static void SetCommandProperty(BindableObject view, ICommand value)
        {
            view.SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.CreateAttached("CommandParameter", typeof(Object), typeof(PressedEffect), default(Object));

        public static Object GetCommandParameterProperty(BindableObject view)
        {
            return view.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameterProperty(BindableObject view, Object value)
        {
            view.SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// Only a View has an Effects collection, so other bindables are ignored. Because the
        /// callback fires only on a real change, setting true twice adds one effect, not two.
        /// </summary>
        static void OnHasPressedEffectChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is View view))
                return;

            if ((bool)newValue)
            {
                view.Effects.Add(new ButtonPressedEffect());
            }
            else
            {
                // Removal takes only the first ButtonPressedEffect found, leaving any others in
                // place; when none is present, nothing changes.
                var toRemove = view.Effects.FirstOrDefault(e => e is ButtonPressedEffect);
                if (toRemove != null)
                {
                    view.Effects.Remove(toRemove);
                }
            }
        }
    }
}
