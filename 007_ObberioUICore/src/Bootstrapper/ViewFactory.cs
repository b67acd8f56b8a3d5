/*
 * Builds a page for a view model type by naming convention. The last "ViewModel" in the type's
 * full name is replaced with "View", and that type is resolved from the container as the page. The
 * view model is resolved separately and set as the page's BindingContext. Then an Init method on
 * the view model is invoked when one matches the parameter. The view model type must implement
 * INavigationAware. A type that is itself a Page is created with Activator instead, after the view
 * and view model have already been resolved.
 */
using System;
using System.Linq;
using System.Reflection;
using Obberio.Domain.IOC;
using Obberio.UI.Core.Views;
using Xamarin.Forms;

namespace Obberio.UI.Core.Bootstrapper
{
    public class ViewFactory : IViewFactory
    {
        private readonly IContainerService containerService;

        public ViewFactory(IContainerService containerService)
        {
            this.containerService = containerService;
        }

        /// <summary>
        /// Method that will get the page based on the viewmodel type
        /// </summary>
        public Page GetPage(Type viewModelType, object parameter = null)
        {
            var viewModelTypeInfo = viewModelType.GetTypeInfo();
            var pageTypeInfo = typeof(Page).GetTypeInfo();
            if (!viewModelTypeInfo.ImplementedInterfaces.Contains(typeof(INavigationAware)))
            {
                throw new ArgumentException("Page Type must be based on Xamarin.Forms.Page");
            }

            var view = GetViewInstanceForViewType(viewModelType);
            var viewModel = containerService.Resolve(viewModelType);
            if (viewModelTypeInfo.IsAssignableFrom(pageTypeInfo) || viewModelTypeInfo.IsSubclassOf(typeof(Page)))
                return (Page)Activator.CreateInstance(viewModelType);
            view.BindingContext = viewModel;
            // Init runs only after the BindingContext is set; the delegate ignores its second
            // argument.
            GetInitDelegate(parameter, viewModelType)?.Invoke(viewModel, null);
            return view;
        }

        public Page GetPage<TViewModel>(object parameter = null)
            where TViewModel : class
        {
            var viewModel = typeof(TViewModel);
            return GetPage(viewModel, parameter);
        }

        private Page GetViewInstanceForViewType(Type viewModelType)
        {
            Type viewType = GetViewModelTypeForViewType(viewModelType);
            // The view is resolved through the container and cast to Page, so the view type must
            // derive from Page.
            return (Page) containerService.Resolve(viewType);
        }

        private Type GetViewModelTypeForViewType(Type viewModelType)
        {
            string viewModelTypeName = viewModelType.FullName;

            // Example: App.ViewModels.LoginViewModel becomes App.ViewModels.LoginView, since only
            // the last occurrence is replaced.
            int pos = viewModelTypeName.LastIndexOf("ViewModel", StringComparison.Ordinal);
            if (pos == -1)
            {
                throw new Exception("Convention requires that view model class must end in 'ViewModel'. Class: " + viewModelTypeName);
            }

            string viewTypeName = viewModelTypeName.Remove(pos, "ViewModel".Length)
                .Insert(pos, "View");

            // Type.GetType with a name that is not assembly-qualified searches only the calling
            // assembly and the core library, so the view type must be found there.
            Type viewType = Type.GetType(viewTypeName);

            if (viewType == null)
            {
                throw new Exception(string.Format(
                    "Unable to find view of type '{0}' for view model '{1}'",
                    viewTypeName, viewModelTypeName));
            }

            return viewType;
        }

        private static Action<object, object> GetInitDelegate(object parameter, Type type)
        {
            // Without a parameter, a missing parameterless Init is allowed and null is returned.
            // With a parameter, an Init accepting its runtime type is required, and an exception
            // is thrown otherwise.
            if (parameter == null)
            {
                var initMethodWithoutParameter = type.GetRuntimeMethod("Init", new Type[] { });
                if (initMethodWithoutParameter == null)
                    return null;

                return (vm, arg2) =>
                {
                    initMethodWithoutParameter.Invoke(vm, null);
                };
            }
            else
            {
                var initMethodWithParameter = type.GetRuntimeMethod("Init", new[] { parameter.GetType() });
                if (initMethodWithParameter == null)
                    throw new Exception($"Expected 'Init' method to have parameter of type {parameter.GetType().FullName}");

                return (vm, arg2) =>
                {
                    initMethodWithParameter.Invoke(vm, new[] { parameter });
                };
            }
        }
    }
}
