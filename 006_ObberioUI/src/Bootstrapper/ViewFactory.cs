/*
 * Builds pages from view model types by naming convention. The view type name is derived from the
 * view model name, and both types are resolved from the container. The view model becomes the
 * page's binding context, and an optional Init method on it is then called by reflection, with or
 * without the navigation parameter.
 */
using System;
using System.Linq;
using System.Reflection;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Views;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Bootstrapper;

public class ViewFactory : IViewFactory
{
    private readonly IContainerService containerService;
    
    public ViewFactory(IContainerService containerService)
    {
        this.containerService = containerService;
    }

    public Page GetPage(Type viewModelType, object parameter = null)
    {
        TypeInfo viewModelTypeInfo = viewModelType.GetTypeInfo();
        TypeInfo pageType = typeof(Page).GetTypeInfo();
        
        // Accepts only types that implement one of the two INavigationAware interfaces, either
        // this assembly's or the core library's; any other type throws ArgumentException.
        if (!viewModelTypeInfo.ImplementedInterfaces.Contains(typeof(INavigationAware))
            && !viewModelTypeInfo.ImplementedInterfaces.Contains(typeof(Core.Views.INavigationAware)))
        {
            throw new ArgumentException("Page Type must be based on Xamarin.Forms.Page");
        }

        // The view is resolved before the view model, so a view model name that breaks the
        // convention throws before the view model is created.
        Page view = GetViewInstanceForViewType(viewModelType);
        object viewModel = containerService.Resolve(viewModelType);

        // When the given type is itself a Page, a fresh instance from its parameterless
        // constructor is returned. In that case neither the binding context nor Init is applied.
        if (viewModelTypeInfo.IsAssignableFrom(pageType) || viewModelTypeInfo.IsSubclassOf(typeof(Page)))
        {
            return (Page)Activator.CreateInstance(viewModelType);
        }
        
        view.BindingContext = viewModel;
           
        // Init runs after the binding context is set, so bindings already point at the view model
        // while it initialises.
        GetInitDelegate(parameter, viewModelType)?.Invoke(viewModel, null);
        return view;
    }

    public Page GetPage<TViewModel>(object parameter = null) where TViewModel : class
    {
        Type viewModelType = typeof(TViewModel);
        return GetPage(viewModelType, parameter);
    }

    private Page GetViewInstanceForViewType(Type viewModelType)
    {
        Type viewType = GetViewModelTypeForViewType(viewModelType);
        return (Page)containerService.Resolve(viewType);
    }

    private Type GetViewModelTypeForViewType(Type viewModelType)
    {
        string viewTypeName = viewModelType.FullName!;
        // LastIndexOf matches the final occurrence, so "Obberio.UI.ViewModels.LoginViewModel"
        // becomes "Obberio.UI.ViewModels.LoginView", leaving the namespace's "ViewModels"
        // untouched.
        var subIndex = viewTypeName.LastIndexOf("ViewModel", StringComparison.Ordinal);
        
        if (subIndex == -1)
        {
            throw new Exception($"Convention requires that view model class must end in 'ViewModel'. Class: {viewTypeName}");
        }
        
        var viewModelTypeName = viewTypeName.Remove(subIndex, "ViewModel".Length).Insert(subIndex, "View");
        
        // A name without an assembly is looked up only in the calling assembly and the core
        // library. The view models that stand in 007 (Obberio.UI.Core) have their MAUI views here,
        // under the same names without ".Core" (OnBoarding is Onboarding here).
        Type viewType = Type.GetType(viewModelTypeName)
            ?? Type.GetType(viewModelTypeName.Replace("Obberio.UI.Core.", "Obberio.UI."), false, true);
        if (viewType == null)
        {
            throw new Exception($"Unable to find view of type '{viewModelTypeName}' for view model '{viewTypeName}'");
        }

        return viewType;
    }

    /// <summary>
    /// The returned delegate ignores its second argument and calls Init on the first.
    /// </summary>
    private static Action<object, object> GetInitDelegate(object parameter, Type type)
    {
        if (parameter == null)
        {
            // Only a public parameterless Init, possibly inherited, is looked up. If none exists,
            // nothing is called.
            MethodInfo initMethodInfo = type.GetRuntimeMethod("Init", Array.Empty<Type>());
            
            if (initMethodInfo == null)
            {
                return null;
            }
            
            return (vm, _) => initMethodInfo.Invoke(vm, null);
        }

        // Looks up a public Init whose parameter accepts the argument's runtime type. If none is
        // found it throws, so passing a parameter obliges the view model to declare such an Init.
        MethodInfo initWithParameterMethodInfo = type.GetRuntimeMethod("Init", new[] { parameter.GetType() });

        if (initWithParameterMethodInfo == null)
        {
            throw new Exception("Expected 'Init' method to have parameter of type " + parameter.GetType().FullName);
        }
        
        return (vm, _) => initWithParameterMethodInfo.Invoke(vm, new[] { parameter });
    }
}
