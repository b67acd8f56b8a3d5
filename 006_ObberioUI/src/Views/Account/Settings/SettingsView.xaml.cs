/*
 * Settings page that adds a red, destructive toolbar icon bound to the view model's
 * DeleteAccountCommand once a SettingsViewModel becomes its binding context. The icon is added
 * only when the resolved IExecutionSettings reports no execution provider, meaning null, empty or
 * whitespace.
 */
using System.ComponentModel;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Syncfusion.Maui.Inputs;

using Obberio.UI.Resources.Localization;
using Obberio.Domain;
using Obberio.UI.Controls;
using Unity;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Views.Account.Settings;

public partial class SettingsView : ContentPage
{
    public SettingsView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // This runs on every binding context change, so the helper must guard against adding the
        // icon twice.
        AddDeleteToolbar();
    }

    private void AddDeleteToolbar()
    {
        try
        {
            // Any existing toolbar item blocks the add. A context that isn't a SettingsViewModel
            // adds nothing, so a later change can still add the icon.
            if (ToolbarItems.Count > 0) return;
            var viewModel = BindingContext as SettingsViewModel;
            if (viewModel == null) return;

            var executionSettings = UnityIOC.Container.Resolve<IExecutionSettings>();
            var executionProvider = executionSettings?.GetExecutionProvider();

            // Any non-blank provider string leaves the page without the delete action.
            if (!string.IsNullOrWhiteSpace(executionProvider))
            {
                return;
            }

            ToolbarItems.Add(new ToolbarItem
            {
                IsDestructive = true,
                Command = viewModel.DeleteAccountCommand,
                IconImageSource = new FontImageSource
                {
                    FontFamily = "FontSolid",
                    Glyph = "\uf235",
                    Size = 25,
                    Color = Colors.Red
                }
            });
        }
        catch { }
    }
}
