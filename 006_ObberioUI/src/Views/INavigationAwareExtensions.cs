/*
 * Extension methods that let any INavigationAware object navigate and show dialogs. Navigation
 * calls pass their arguments unchanged to the object's own NavigationService and return its task
 * for callers to await. Dialog calls go to AlertService.Instance instead and never use the object
 * they extend.
 */
using System;
using System.Threading.Tasks;
using Obberio.UI.Services;

namespace Obberio.UI.Views
{
    public static class INavigationAwareExtensions
    {
        /// <summary>
        /// The view model type picks the destination, and the other arguments pass through as
        /// given; a null navigationAware throws NullReferenceException here before any navigation
        /// happens.
        /// </summary>
        public static Task Show<TViewModel>(this INavigationAware navigationAware, object parameter = null, bool animate = true, bool hasNavigationBar = true) where TViewModel : class
        {
            return navigationAware.NavigationService.Show<TViewModel>(parameter, animate, hasNavigationBar);
        }

        public static Task ShowModal<TViewModel>(this INavigationAware navigationAware, object parameter = null, bool animate = true) where TViewModel : class
        {
            return navigationAware.NavigationService.ShowModal<TViewModel>(parameter, animate );
        }

        public static Task Close(this INavigationAware navigationAware, bool animate = true)
        {
            return navigationAware.NavigationService.Close(animate);
        }

        public static Task CloseModal(this INavigationAware navigationAware, bool animate = true)
        {
            return navigationAware.NavigationService.CloseModal(animate);
        }
        
        public static Task CloseToRoot(this INavigationAware navigationAware, bool animate = true)
        {
            return navigationAware.NavigationService.CloseToRoot(animate);
        }

        /// <summary>
        /// The receiver only enables extension syntax, since the call goes to AlertService.Instance
        /// whatever object it is made on.
        /// </summary>
        public static Task<string> DisplayActionSheet(this INavigationAware navigationAware, String title, String cancel, String destruction, params String[] buttons)
        {
            return AlertService.Instance.DisplayActionSheet(title, cancel, destruction, buttons);
        }
        public static Task<Boolean> DisplayAlert(this INavigationAware navigationAware, String title, String message, String accept, String cancel)
        {
            return AlertService.Instance.DisplayAlert(title, message, accept, cancel);
        }
        /// <summary>
        /// With no accept button there is no choice to report, so this overload returns a plain
        /// Task.
        /// </summary>
        public static Task DisplayAlert(this INavigationAware navigationAware, String title, String message, String cancel)
        {
            return AlertService.Instance.DisplayAlert(title, message, cancel);
        }
    }
}
