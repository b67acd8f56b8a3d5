/*
 * Android side of a pressed-state effect. It reads colors, a command and its parameter from
 * PressedEffect attached properties on the Forms element, then paints the target view with the
 * normal color. On touch it swaps to the pressed color, and when the finger lifts it restores the
 * normal color and runs the command. The target is the native control, or the container when the
 * element is marked as a container. Property changes on the element refresh the cached values, and
 * the touch handler is removed on detach.
 */
using System;
using System.Windows.Input;
using Android.Graphics;
using Android.Views;
using Obberio.UI.Core.Effects;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName("ObberioExchange")]
[assembly: Xamarin.Forms.ExportEffect(typeof(Obberio.UI.Droid.Effects.ButtonPressedEffect), nameof(Obberio.UI.Droid.Effects.ButtonPressedEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class ButtonPressedEffect : PlatformEffect
    {
        /// <summary>
        /// These defaults apply only until OnAttached reads the attached properties.
        /// </summary>
        Color backgroundColor = Color.White;
        Color pressedColor = Color.Gray;
        ICommand command;
        object commandParameter;

        /// <summary>
        /// Denotes whether the effect will be applied to a container class like a StackLayout
        /// </summary>
        bool isContainer;

        /// <summary>
        /// The view that receives touch events and background changes. UpdateIsContainer sets it,
        /// so it stays null until that method runs.
        /// </summary>
        View viewToEffect;

        protected override void OnAttached()
        {
            try
            {
                // UpdateIsContainer must run before UpdateControl and before the Touch
                // subscription, because both use viewToEffect. Any exception here is only logged,
                // which leaves the effect with no touch handler.
                UpdateBackgroundColor();
                UpdatePressedColor();
                UpdateIsContainer();
                UpdateCommand();
                UpdateCommandParameter();
                UpdateControl();
                viewToEffect.Touch += Control_Touch;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Cannot set property on attached control. Error: " + ex.Message);
            }
        }

        void UpdateControl()
        {
            if (viewToEffect != null)
            {
                viewToEffect.SetBackgroundColor(backgroundColor);
            }
        }

        void UpdateBackgroundColor()
        {
            backgroundColor = PressedEffect.GetBackgroundColor(Element).ToAndroid();
        }

        void UpdatePressedColor()
        {
            pressedColor = PressedEffect.GetPressedColor(Element).ToAndroid();
        }

        void UpdateIsContainer()
        {
            isContainer = PressedEffect.GetIsContainer(Element);

            if (isContainer)
            {
                viewToEffect = Container;
                return;
            }

            viewToEffect = Control;
        }

        void UpdateCommand()
        {
            command = PressedEffect.GetCommandProperty(Element);
        }

        void UpdateCommandParameter()
        {
            commandParameter = PressedEffect.GetCommandParameterProperty(Element);
        }

        protected override void OnDetached()
        {
            viewToEffect.Touch -= Control_Touch;
        }

        void Control_Touch(object sender, Android.Views.View.TouchEventArgs touchEventArgs)
        {
            // Down and Move keep the pressed color. Cancel restores the normal color without
            // running the command. Up restores it and runs the command only if CanExecute allows
            // it with the current parameter.
            switch (touchEventArgs.Event.Action)
            {
                case MotionEventActions.Down:
                case MotionEventActions.Move:
                    viewToEffect.SetBackgroundColor(pressedColor);
                    break;
                case MotionEventActions.Cancel:
                    viewToEffect.SetBackgroundColor(backgroundColor);
                    break;
                case MotionEventActions.Up:
                    viewToEffect.SetBackgroundColor(backgroundColor);

                    if (command != null && command.CanExecute(commandParameter))
                    {
                        command.Execute(commandParameter);
                    }
                    break;
            }
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Only the property that changed is reread. A new background color is also painted at
            // once, while a new pressed color shows on the next touch.
            if (args.PropertyName == PressedEffect.BackgroundColorProperty.PropertyName)
            {
                UpdateBackgroundColor();
                UpdateControl();
                return;
            }
            else if (args.PropertyName == PressedEffect.PressedColorProperty.PropertyName)
            {
                UpdatePressedColor();
                return;
            }
            else if (args.PropertyName == PressedEffect.IsContainerProperty.PropertyName)
            {
                UpdateIsContainer();
                return;
            }
            else if (args.PropertyName == PressedEffect.CommandProperty.PropertyName)
            {
                UpdateCommand();
                return;
            }
            else if (args.PropertyName == PressedEffect.CommandParameterProperty.PropertyName)
            {
                UpdateCommandParameter();
                return;
            }
        }
    }
}
