/*
 * Connects a WebView's navigation events to the bound LpoaViewModel: a navigation to a URL with a
 * set prefix runs its signed command, and any finished navigation clears its loading flag. Both
 * handlers do nothing if the binding context is not that view model.
 */
using System;
using Microsoft.Extensions.Localization;
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Profile;

public partial class LpoaView : BaseView
{
    public LpoaView()
    {
        this.InitializeComponent();
    }

    private void WebView_Navigating(object sender, Microsoft.Maui.Controls.WebNavigatingEventArgs e)
    {
        if (this.BindingContext is not LpoaViewModel viewModel)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(e.Url))
        {
            return;
        }

        // Lowercasing first makes the prefix check case-insensitive. Any other URL returns without
        // running the command.
        if (!e.Url.ToLowerInvariant().StartsWith("https://lpoa-signed"))
        {
            return;
        }

        viewModel.HasSignedCommand?.Execute(null);
    }

    private void WebView_Navigated(object sender, Microsoft.Maui.Controls.WebNavigatedEventArgs e)
    {
        if (this.BindingContext is not LpoaViewModel viewModel)
        {
            return;
        }

        // Runs after every finished navigation, whatever its URL or result.
        viewModel.IsLoadingLpoa = false;
    }
}
