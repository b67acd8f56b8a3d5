/*
 * Watches the onboarding web view and turns navigation to configured callback URLs into view-model
 * commands. Each URL is checked against the registered, cancel and successful callbacks in that
 * order, and only the first match acts. A registered match passes an optional userId from the
 * query string.
 */
namespace Obberio.UI.Views.Onboarding;

using Obberio.UI.Services;

public partial class RegisterView : BaseView
{
	public RegisterView()
	{
		InitializeComponent();
	}

	private void CurrentWebView_Navigating(object sender, WebNavigatingEventArgs e)
	{
		// Because of this order, a URL whose path matches several callbacks triggers only the
		// first of them.
		if (IsUrlMatch(e.Url?.ToLowerInvariant(), AppConfig.Settings.OnboardingRegisteredCallbackUrl?.ToLowerInvariant()))
		{
			AccountCreated(e.Url);
		}
		else if (IsUrlMatch(e.Url?.ToLowerInvariant(), AppConfig.Settings.OnboardingCancelCallbackUrl?.ToLowerInvariant()))
		{
			(BindingContext as RegisterViewModel).CancelCommand?.Execute(null);
		}
		else if (IsUrlMatch(e.Url?.ToLowerInvariant(), AppConfig.Settings.OnboardingSuccessfulCallbackUrl?.ToLowerInvariant()))
		{
			(BindingContext as RegisterViewModel).CompleteCommand?.Execute(null);
		}
	}

	private void CurrentWebView_Navigated(object sender, WebNavigatedEventArgs e)
	{
		LoadingIndicator.IsVisible = false;
	}

	private bool IsUrlMatch(string candidate, string match)
	{
		// Null or relative URLs fail parsing here, so they never match.
		if(!Uri.TryCreate(candidate, UriKind.Absolute, out var candidateUri))
		{
			return false;
		}

		if(!Uri.TryCreate(match, UriKind.Absolute, out var matchUri))
		{
			return false;
		}

		return candidateUri.GetLeftPart(UriPartial.Path).ToLowerInvariant() == matchUri.GetLeftPart(UriPartial.Path).ToLowerInvariant();
	}

	private void AccountCreated(string url)
	{
		if(!Uri.TryCreate(url, UriKind.Absolute, out var candidateUri))
		{
			return;
		}

		var qs = System.Web.HttpUtility.ParseQueryString(candidateUri.Query);
		// When the query has no userId, the command still runs, with null.
		string userId = null;
		if(qs is not null)
		{
			if(qs.AllKeys.Contains("userId"))
			{
				userId = qs["userId"];
			}
		}
		(BindingContext as RegisterViewModel).AccountCreatedCommand?.Execute(userId);
	}
}
