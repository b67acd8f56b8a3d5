// Stand-in for the iPhone display: prints the window's current page as text (title, tabs, toolbar items,
// labels, entries and search bars, buttons, switches, check boxes, pickers and combo boxes, list items, alerts) and runs the commands read by UIApplication.Main: show,
// tab <title>, tap <text>, type <field> <text> (an entry's placeholder, else its row's label, else search for a search bar), pick <title> <item>, back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui
{
    public static class Screen
    {
        /// <summary>The alerts and action sheets on screen, the oldest first (iOS shows one at a time).</summary>
        private static readonly List<object> popups = new();

        /// <summary>The buttons by the text they showed on the last screen printed, so a tap acts on what the user saw (a price that has ticked on since).</summary>
        private static readonly Dictionary<string, Button> shown = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>Shows a page's alert, as UIAlertController does, until one of its buttons is tapped.</summary>
        public static Task<bool> ShowAlert(Page sender, AlertArguments arguments) => Show(arguments, arguments.Result.Task);

        /// <summary>Shows a page's action sheet until one of its buttons is tapped.</summary>
        public static Task<string> ShowActionSheet(Page sender, ActionSheetArguments arguments) => Show(arguments, arguments.Result.Task);

        private static Task<T> Show<T>(object popup, Task<T> answer)
        {
            popups.Add(popup);
            Print(Console.Out);
            return answer;
        }

        /// <summary>A tap on an alert's or action sheet's button answers it.</summary>
        private static bool Answer(string button)
        {
            switch (popups.FirstOrDefault())
            {
                case AlertArguments alert when Same(alert.Accept, button) || Same(alert.Cancel, button):
                    popups.RemoveAt(0);
                    alert.SetResult(Same(alert.Accept, button));
                    return true;
                case ActionSheetArguments sheet when sheet.Buttons.Any(b => Same(b, button)) || Same(sheet.Cancel, button) || Same(sheet.Destruction, button):
                    popups.RemoveAt(0);
                    sheet.SetResult(new[] { sheet.Destruction, sheet.Cancel }.Concat(sheet.Buttons).First(b => Same(b, button)));
                    return true;
                default:
                    return false;
            }
        }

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
                    var content = ((IShellSectionController)shell.CurrentItem.CurrentItem).GetItems().FirstOrDefault(c => c.Title == argument);
                    if (item != null)
                        shell.CurrentItem.CurrentItem = item;
                    else if (content != null)
                        shell.CurrentItem.CurrentItem.CurrentItem = content;
                    else
                        output.WriteLine($"no tab '{argument}'");
                    break;
                case "tap":
                    if (!Answer(argument) && !Tap(CurrentPage, argument) && !(shown.TryGetValue(argument, out var seen) && CurrentPage.GetVisualTreeDescendants().Contains(seen) && TapIn(seen, seen.Text)))
                        output.WriteLine($"nothing to tap '{argument}'");
                    break;
                case "type":
                    var words = argument.Split(' ', 2);
                    // The field by its name, which may be of several words ("Username or Email").
                    var field = Descendants(CurrentPage).OfType<InputView>().Where(i => Name(i) != null && (argument + " ").StartsWith(Name(i) + " ", StringComparison.Ordinal))
                        .OrderByDescending(i => Name(i).Length).FirstOrDefault();
                    if (field == null)
                    {
                        output.WriteLine($"no field '{words[0]}'");
                        return;
                    }
                    field.Text = argument.Length > Name(field).Length ? argument.Substring(Name(field).Length + 1) : string.Empty;
                    return;
                case "pick" when Descendants(CurrentPage).OfType<Syncfusion.Maui.Inputs.SfComboBox>()
                                     .FirstOrDefault(c => c.IsVisible && argument.StartsWith(c.Placeholder + " ", StringComparison.OrdinalIgnoreCase)) is { } combo:
                    // A combo box by its placeholder: the item that shows that text (DisplayMemberPath).
                    var chosen = combo.ItemsSource?.Cast<object>().FirstOrDefault(i => Same(
                        combo.DisplayMemberPath == null ? i?.ToString() : i?.GetType().GetProperty(combo.DisplayMemberPath)?.GetValue(i)?.ToString(),
                        argument.Substring(combo.Placeholder.Length + 1)));
                    if (chosen == null)
                        output.WriteLine($"nothing to pick '{argument}'");
                    else
                        combo.SelectedItem = chosen;
                    break;
                case "pick":
                    // pick <title> <item>: of several pickers with one title, the first with nothing chosen.
                    var picker = Descendants(CurrentPage).OfType<Picker>().Where(p => p.IsVisible && argument.StartsWith((p.Title ?? "picker") + " ", StringComparison.OrdinalIgnoreCase))
                        .OrderBy(p => p.SelectedIndex >= 0).FirstOrDefault();
                    var index = picker?.Items.ToList().FindIndex(i => Same(i, argument.Substring((picker.Title ?? "picker").Length + 1))) ?? -1;
                    if (index < 0)
                        output.WriteLine($"nothing to pick '{argument}'");
                    else
                        picker.SelectedIndex = index;
                    break;
                case "back":
                    Back(output);
                    return;
                case "show":
                    break;
                default:
                    output.WriteLine("commands: show, tab <title>, tap <text>, type <field> <text>, pick <title> <item>, back, quit");
                    return;
            }
            Print(output);
        }

        /// <summary>The navigation bar's back button: closes the top modal page, else pops the current tab's page; the screen shows once it has gone.</summary>
        private static async void Back(TextWriter output)
        {
            var navigation = CurrentPage?.Navigation;
            if (navigation?.ModalStack.Count > 0)
                await navigation.PopModalAsync();
            else if (navigation?.NavigationStack.Count > 1)
                await navigation.PopAsync();
            else
                output.WriteLine("nothing to go back to");
            Print(output);
        }

        public static void Print(TextWriter output)
        {
            var window = MauiUIApplicationDelegate.Current?.Window as Window;
            output.WriteLine("==== screen ====");
            shown.Clear();
            if (window?.Page is Shell shell)
            {
                var tabs = (shell.CurrentItem as IShellItemController)?.GetItems()
                    .Select(i => i == shell.CurrentItem.CurrentItem ? $"[{i.Title}]" : i.Title);
                output.WriteLine("tabs: " + string.Join(" | ", tabs ?? Enumerable.Empty<string>()));
                // A tab of several pages shows them as the top tabs of its section.
                var section = shell.CurrentItem?.CurrentItem;
                var pages = (section as IShellSectionController)?.GetItems();
                if (pages?.Count > 1)
                    output.WriteLine("  " + string.Join(" | ", pages.Select(c => c == section.CurrentItem ? $"[{c.Title}]" : c.Title)));
            }
            var page = CurrentPage;
            if (page == null)
            {
                output.WriteLine("(no page)");
                return;
            }
            output.WriteLine($"page: {page.GetType().Name} \"{page.Title}\"");
            if (page.ToolbarItems.Any(i => ItemName(i) != null))
                output.WriteLine("toolbar: " + string.Join("  ", page.ToolbarItems.Select(ItemName).Where(n => n != null).Select(n => $"[{n}]")));
            Print(page, output, 1);
            switch (popups.FirstOrDefault())
            {
                case AlertArguments alert:
                    output.WriteLine($"*** {alert.Title}: {alert.Message} ***  " + string.Join("  ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null).Select(b => $"[{b}]")));
                    break;
                case ActionSheetArguments sheet:
                    output.WriteLine($"*** {sheet.Title} ***  " + string.Join("  ", new[] { sheet.Destruction }.Concat(sheet.Buttons).Append(sheet.Cancel).Where(b => b != null).Select(b => $"[{b}]")));
                    break;
            }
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
                if (child is Button { Text: not null } button)
                    shown[button.Text.Trim()] = button;
                if (child is ItemsView items)
                {
                    foreach (var (_, row) in Rows(items).Take(20))
                        output.WriteLine(new string(' ', depth * 2 + 2) + "- " + RowText(row));
                }
                else
                    Print(child, output, depth + (line == null ? 0 : 1));
            }
        }

        /// <summary>A list's rows: each item with its template's content, in the list as the platform places it (its commands find the page's view model).</summary>
        private static IEnumerable<(object Data, Element Row)> Rows(ItemsView items)
        {
            if (items.ItemsSource is not IEnumerable source)
                yield break;
            foreach (var data in source.Cast<object>())
            {
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(data, items) : items.ItemTemplate;
                var content = template?.CreateContent() as Element ?? new Label { Text = data?.ToString() };
                if (content is ViewCell cell)
                    content = cell.View;
                content.Parent = items;
                content.BindingContext = data;
                yield return (data, content);
            }
        }

        private static string RowText(Element row)
            => string.Join("  ", Descendants(row).Prepend(row).Where(e => e is not VisualElement { IsVisible: false }).Select(Describe).Where(t => t != null));

        /// <summary>
        /// Taps the toolbar item, button, list row or tappable view with that text: in a row, its own button
        /// of that text or tappable view first, else the row (selected where the list selects).
        /// </summary>
        private static bool Tap(Page page, string text)
        {
            var item = page?.ToolbarItems.FirstOrDefault(i => Same(ItemName(i), text));
            if (item != null)
            {
                ((IMenuItemController)item).Activate();
                return true;
            }
            return page != null && TapIn(page, text);
        }

        private static bool TapIn(Element element, string text)
        {
            if (element is VisualElement { IsVisible: false } or VisualElement { IsEnabled: false })
                return false;
            switch (element)
            {
                case Button button when Same(button.Text, text):
                    ((IButtonController)button).SendClicked();
                    return true;
                case CheckBox check when Same(check.AutomationId ?? "checkbox", text):
                    check.IsChecked = !check.IsChecked;
                    return true;
                case ItemsView items:
                    foreach (var (data, row) in Rows(items))
                    {
                        if (!RowText(row).Contains(text, StringComparison.OrdinalIgnoreCase))
                            continue;
                        if (!TapIn(row, text) && items is SelectableItemsView { SelectionMode: not SelectionMode.None } selectable)
                            selectable.SelectedItem = data;
                        return true;
                    }
                    return false;
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && RowText(view).Contains(text, StringComparison.OrdinalIgnoreCase)
                                    && !Descendants(view).OfType<Button>().Any(b => Same(b.Text, text)):
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                        SendTapped(tap, view);
                    return true;
            }
            return Children(element).Any(child => TapIn(child, text));
        }

        /// <summary>As the platform's gesture handler does: MAUI's own (internal) SendTapped runs the command and the Tapped event.</summary>
        private static void SendTapped(TapGestureRecognizer tap, View view)
        {
            var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            send.Invoke(tap, send.GetParameters().Select((p, i) => i == 0 ? view : p.HasDefaultValue ? p.DefaultValue : null).ToArray());
        }

        /// <summary>A toolbar item's text, or when it shows only an icon its file name or its font glyph (a private-use or unprintable character as U+F235).</summary>
        private static string ItemName(ToolbarItem item)
            => !string.IsNullOrEmpty(item.Text) ? item.Text : item.IconImageSource is FontImageSource font ? string.Concat((font.Glyph ?? "").EnumerateRunes().Select(r => System.Text.Rune.GetUnicodeCategory(r)
                   is System.Globalization.UnicodeCategory.PrivateUse or System.Globalization.UnicodeCategory.Control or System.Globalization.UnicodeCategory.Format or System.Globalization.UnicodeCategory.OtherNotAssigned ? $"U+{r.Value:X4}" : r.ToString()))
               : (item.IconImageSource as FileImageSource)?.File;

        private static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        private static string Describe(Element element) => element switch
        {
            Label { Text: { Length: > 0 } text } => text,
            Label label when label.FormattedText != null => label.FormattedText.ToString(),
            Button button => $"[ {button.Text} ]",
            Entry entry => $"<{Name(entry)}: {entry.Text}>",
            Editor editor => $"<{Name(editor)}: {editor.Text}>",
            SearchBar search => $"<{Name(search)}: {search.Text}>",
            Switch toggle => $"({(toggle.IsToggled ? "on" : "off")})",
            CheckBox check => $"({(check.IsChecked ? "x" : " ")}) {check.AutomationId ?? "checkbox"}",
            Picker picker => $"<{picker.Title ?? "picker"}: {(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "")} v>",
            Syncfusion.Maui.Inputs.SfComboBox combo => $"<{combo.Placeholder}: {combo.Text} v>",
            _ => null,
        };

        /// <summary>
        /// An entry's name on the screen and for type: its placeholder, else its row's label (the last label before it
        /// in the nearest layout around it that holds one), as a form row shows a label and an entry with no placeholder; a search bar with neither is "search".
        /// </summary>
        private static string Name(InputView input)
        {
            if (!string.IsNullOrEmpty(input.Placeholder))
                return input.Placeholder;
            for (var parent = input.Parent; parent != null && parent is not Page; parent = parent.Parent)
            {
                var label = Descendants(parent).TakeWhile(e => e != input).OfType<Label>().LastOrDefault(l => !string.IsNullOrEmpty(l.Text));
                if (label != null)
                    return label.Text;
            }
            return input is SearchBar ? "search" : input.Placeholder;
        }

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
