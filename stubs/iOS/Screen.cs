// Stand-in for the iPhone display: prints the window's current page as text (title, tabs, labels, entries,
// buttons, list items) and runs the commands read by UIApplication.Main: show, tab <title>, tap <text>,
// type <field> <text>.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui
{
    public static class Screen
    {
        public static Page CurrentPage
        {
            get
            {
                var page = (MauiUIApplicationDelegate.Current?.Window as Window)?.Page;
                var modal = page?.Navigation.ModalStack.LastOrDefault();
                if (modal != null)
                    return modal is NavigationPage navigationPage ? navigationPage.CurrentPage : modal;
                if (page is Shell shell)
                    return shell.CurrentPage ?? (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent();
                return page;
            }
        }

        public static void Run(string command, TextWriter output)
        {
            var parts = command.Trim().Split(' ', 2);
            var argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            var window = MauiUIApplicationDelegate.Current?.Window as Window;
            switch (parts[0])
            {
                case "tab" when window?.Page is Shell shell:
                    var item = ((IShellItemController)shell.CurrentItem).GetItems().FirstOrDefault(i => i.Title == argument);
                    if (item == null)
                        output.WriteLine($"no tab '{argument}'");
                    else
                        shell.CurrentItem.CurrentItem = item;
                    break;
                case "tap":
                    var button = Descendants(CurrentPage).OfType<Button>().FirstOrDefault(b => b.Text == argument);
                    if (button == null)
                        output.WriteLine($"no button '{argument}'");
                    else
                        ((IButtonController)button).SendClicked();
                    break;
                case "type":
                    var words = argument.Split(' ', 2);
                    var field = Descendants(CurrentPage).OfType<InputView>().FirstOrDefault(i => i.Placeholder == words[0]);
                    if (field == null)
                    {
                        output.WriteLine($"no field '{words[0]}'");
                        return;
                    }
                    field.Text = words.Length > 1 ? words[1] : string.Empty;
                    return;
                case "show":
                    break;
                default:
                    output.WriteLine("commands: show, tab <title>, tap <text>, type <field> <text>, quit");
                    return;
            }
            Print(output);
        }

        public static void Print(TextWriter output)
        {
            var window = MauiUIApplicationDelegate.Current?.Window as Window;
            output.WriteLine("==== screen ====");
            if (window?.Page is Shell shell)
            {
                var tabs = (shell.CurrentItem as IShellItemController)?.GetItems()
                    .Select(i => i == shell.CurrentItem.CurrentItem ? $"[{i.Title}]" : i.Title);
                output.WriteLine("tabs: " + string.Join(" | ", tabs ?? Enumerable.Empty<string>()));
            }
            var page = CurrentPage;
            if (page == null)
            {
                output.WriteLine("(no page)");
                return;
            }
            output.WriteLine($"page: {page.GetType().Name} \"{page.Title}\"");
            Print(page, output, 1);
            output.WriteLine("================");
        }

        private static void Print(Element element, TextWriter output, int depth)
        {
            foreach (var child in Children(element))
            {
                if (child is VisualElement { IsVisible: false })
                    continue;
                var line = Describe(child);
                if (line != null)
                    output.WriteLine(new string(' ', depth * 2) + line);
                if (child is ItemsView items && items.ItemsSource is IEnumerable source)
                {
                    foreach (var data in source.Cast<object>().Take(20))
                    {
                        output.WriteLine(new string(' ', depth * 2 + 2) + "- " + ItemText(items, data));
                    }
                }
                else
                    Print(child, output, depth + (line == null ? 0 : 1));
            }
        }

        private static string ItemText(ItemsView items, object data)
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(data, items) : items.ItemTemplate;
            if (template?.CreateContent() is not Element content)
                return data?.ToString();
            if (content is BindableObject bindable)
                bindable.BindingContext = data;
            if (content is ViewCell cell)
                content = cell.View;
            var texts = Descendants(content).Prepend(content).Select(Describe).Where(t => t != null);
            return string.Join("  ", texts);
        }

        private static string Describe(Element element) => element switch
        {
            Label { Text: { Length: > 0 } text } => text,
            Label label when label.FormattedText != null => label.FormattedText.ToString(),
            Button button => $"[ {button.Text} ]",
            Entry entry => $"<{entry.Placeholder}: {entry.Text}>",
            Editor editor => $"<{editor.Placeholder}: {editor.Text}>",
            Switch toggle => $"({(toggle.IsToggled ? "on" : "off")})",
            _ => null,
        };

        private static System.Collections.Generic.IEnumerable<Element> Children(Element element)
            => ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>();

        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element)
        {
            if (element == null)
                yield break;
            foreach (var child in Children(element))
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }
}
