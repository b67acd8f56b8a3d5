/*
 * Hooks a handler onto a view's event, found by name through reflection, and forwards each firing
 * to Command. The event arguments, run through Converter when one is set, become the command's
 * parameter, and Command runs only if CanExecute allows it. The behavior copies the view's
 * BindingContext, and follows its changes, so bindings on Command and Converter resolve against
 * the view's data. Detaching removes both handlers.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    /// <summary>
    /// Runs Command when the attached view raises the event named EventName.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        /// <summary>
        /// Read once, in OnAttachedTo; setting it after attachment has no effect.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(EventToCommandBehavior));

        private View view;
        private EventInfo eventInfo;
        private Delegate handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Turns the event's arguments into the command's parameter; without one the arguments pass as they are.
        /// </summary>
        public IValueConverter Converter
        {
            get => (IValueConverter)GetValue(ConverterProperty);
            set => SetValue(ConverterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            view = bindable;
            // A behavior does not take its view's BindingContext by itself, so it is copied here
            // and on every change.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnViewBindingContextChanged;

            // An unknown name, such as "Taped" on a ListView, fails at attach time with
            // ArgumentException.
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{bindable.GetType().Name} has no event {EventName}");
            // The delegate takes the event's own handler type; OnEvent's (object, EventArgs)
            // signature fits any handler whose arguments derive from EventArgs.
            handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // eventInfo is null when attach failed before the lookup, so nothing is removed then.
            eventInfo?.RemoveEventHandler(bindable, handler);
            bindable.BindingContextChanged -= OnViewBindingContextChanged;
            // With view cleared, a late BindingContextChanged call sets the context to null
            // instead of touching the detached view.
            view = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = view?.BindingContext;
        }

        private void OnEvent(object sender, EventArgs e)
        {
            // The converter gets no parameter or culture, so it must not rely on either.
            var parameter = Converter == null ? e : Converter.Convert(e, typeof(object), null, null);
            // A null command or a false CanExecute drops the event silently.
            if (Command?.CanExecute(parameter) == true)
            {
                Command.Execute(parameter);
            }
        }
    }
}
