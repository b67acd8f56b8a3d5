/*
 * Gives every screen view model change notification through SetProperty, which compares old and
 * new values with the default equality comparer and raises PropertyChanged only on a real change.
 * The navigation and alert services are resolved from the Unity container on first use and cached,
 * and the Show, Close and alert helpers pass their arguments straight through to them. BaseView
 * calls OnViewAppearing and OnViewDisappearing, which do nothing here until a subclass overrides
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Services;
using Unity;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// Base of the screens' view models: property change notification, the busy flag, and
    /// navigation and alerts through the services registered in the container.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged, INavigationAware
    {
        private bool isBusy;
        private string title;
        private INavigationService navigationService;
        private IAlertService alertService;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Resolved on first read rather than in the constructor, so the service only has to be
        /// registered by the time a view model first navigates.
        /// </summary>
        public INavigationService NavigationService => navigationService ??= UnityIOC.Container.Resolve<INavigationService>();

        protected IAlertService AlertService => alertService ??= UnityIOC.Container.Resolve<IAlertService>();

        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(ref isBusy, value);
        }

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public virtual void OnViewAppearing()
        {
        }

        public virtual void OnViewDisappearing()
        {
        }

        /// <summary>
        /// CallerMemberName supplies the name when this is called from a setter; passing a name
        /// explicitly, as GroupMemberViewModel does for Abbreviation, notifies a computed property
        /// that has no setter.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, then runs onChanged; an equal value changes
        /// nothing and gives false.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, Action onChanged = null, [CallerMemberName] string propertyName = null)
        {
            // Example: setting IsBusy to true while it is already true returns false here, raises
            // no event and skips onChanged.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }

            // The field is stored before the event is raised, so handlers that read the property
            // see the new value; onChanged runs last, after the notification.
            backingStore = value;
            OnPropertyChanged(propertyName);
            onChanged?.Invoke();
            return true;
        }

        /// <summary>
        /// SetProperty under the name the older screens call it by.
        /// </summary>
        protected bool Set<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref backingStore, value, null, propertyName);
        }

        /// <summary>
        /// The name of the property the expression reads, as in Expr(v => Prices).
        /// </summary>
        protected static string Expr<T>(Expression<Func<object, T>> property)
        {
            // The cast works only when the body is a plain member access such as v => Prices; any
            // other expression, such as a method call, throws InvalidCastException.
            return ((MemberExpression)property.Body).Member.Name;
        }

        protected internal Task Show<TViewModel>(object parameter = null, bool animate = true, bool hasNavigationBar = true) where TViewModel : class
        {
            return NavigationService.Show<TViewModel>(parameter, animate, hasNavigationBar);
        }

        protected Task ShowModal<TViewModel>(object parameter = null, bool animate = true) where TViewModel : class
        {
            return NavigationService.ShowModal<TViewModel>(parameter, animate);
        }

        protected Task Close(bool animate = true)
        {
            return NavigationService.Close(animate);
        }

        protected Task CloseModal(bool animate = true)
        {
            return NavigationService.CloseModal(animate);
        }

        protected Task CloseToRoot(bool animate = true)
        {
            return NavigationService.CloseToRoot(animate);
        }

        protected Task DisplayAlert(string title, string message, string cancel)
        {
            return AlertService.DisplayAlert(title, message, cancel);
        }

        protected Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return AlertService.DisplayAlert(title, message, accept, cancel);
        }

        /// <summary>
        /// The params array reaches the service unchanged; ViewAllMembersViewModel compares the
        /// returned string with the button labels to decide what to do.
        /// </summary>
        protected internal Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            return AlertService.DisplayActionSheet(title, cancel, destruction, buttons);
        }
    }
}
