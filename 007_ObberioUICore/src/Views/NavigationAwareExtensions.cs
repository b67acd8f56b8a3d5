using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Services;
using Unity;
using Xamarin.Forms;

namespace Obberio.UI.Core
{
    public static class NavigationAwareExtensions
    {
        /// <summary>
        /// Goes back to the nearest page below whose view model carries TAttribute, else to the root.
        /// </summary>
        public static async Task CloseToTarget<TAttribute>(this Views.INavigationAware viewModel, bool animate)
            where TAttribute : Attribute
        {
            var mainPage = Application.Current.MainPage;
            var navigation = (mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage).Navigation;
            var stack = navigation.NavigationStack;
            for (var i = stack.Count - 2; i >= 0; i--)
            {
                if (stack[i].BindingContext?.GetType().GetCustomAttribute<TAttribute>() != null)
                {
                    while (navigation.NavigationStack.Count > i + 1)
                    {
                        await navigation.PopAsync(animate);
                    }

                    return;
                }
            }

            await navigation.PopToRootAsync(animate);
        }

        /// <summary>
        /// Shows an alert with one button, as the view model's own DisplayAlert does.
        /// </summary>
        public static Task DisplayAlert(this Views.INavigationAware viewModel, string title, string message, string cancel)
        {
            return UnityIOC.Container.Resolve<IAlertService>().DisplayAlert(title, message, cancel);
        }
    }
}
