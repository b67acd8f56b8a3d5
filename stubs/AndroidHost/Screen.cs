// Stand-in for the device's display and touch screen: prints what the app shows (page title, tabs,
// toolbar items, labels and their links, entries, buttons, switches, pickers, list items and group headers, alerts,
// system screens, notifications) and carries out the user's commands on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Android.App;
using AndroidStandIn;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public class Screen
    {
        readonly TextWriter output;
        string last;
        /// <summary>The tappable views by the text they showed on the screens printed since the last command, so a tap
        /// acts on what the user saw (a price that has ticked on since).</summary>
        readonly Dictionary<string, Element> shown = new Dictionary<string, Element>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The field typed into last, which has the focus.</summary>
        VisualElement focused;

        public Screen(TextWriter output) { this.output = output; }

        public void Print()
        {
            last = Render();
            output.WriteLine(last);
        }

        public void PrintIfChanged()
        {
            if (Render() != last)
                Print();
        }

        /// <summary>The screen as text.</summary>
        public string Render()
        {
            Display.Refresh();
            var text = new StringBuilder();
            foreach (var notification in AndroidDevice.Notifications.Active)
                text.AppendLine($"[notification] {notification.Title}: {(notification.Lines.Count > 1 ? string.Join(" | ", notification.Lines) : notification.Text)}");

            var page = Display.CurrentPage;
            if (page != null)
            {
                text.AppendLine($"=== {page.Title ?? page.GetType().Name} ===");
                for (var parent = page.Parent; parent != null; parent = parent.Parent)
                    if (parent is MultiPage<Page> tabs)
                        text.AppendLine("Tabs: " + string.Join("  ", tabs.Children.Select(t => t == tabs.CurrentPage ? $"[{t.Title}]" : t.Title)));
                var toolbar = ToolbarItems(page).Where(i => !string.IsNullOrEmpty(ItemName(i))).ToList();
                if (toolbar.Count > 0)
                    text.AppendLine("Toolbar: " + string.Join("  ", toolbar.Select(i => $"[{ItemName(i)}]")));
                // The title bar's own view, as the navigation bar shows it.
                if (NavigationPage.GetTitleView(page) is View titleView)
                    foreach (var line in Lines(titleView, ""))
                        text.AppendLine(line);
                foreach (var line in Lines(page, ""))
                    text.AppendLine(line);
            }

            switch (Display.Popup)
            {
                case AlertArguments alert:
                    text.AppendLine($"*** {alert.Title}: {alert.Message} ***  " + string.Join("  ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null).Select(b => $"[{b}]")));
                    break;
                case ActionSheetArguments sheet:
                    text.AppendLine($"*** {sheet.Title} ***  " + string.Join("  ", new[] { sheet.Destruction }.Concat(sheet.Buttons).Append(sheet.Cancel).Where(b => b != null).Select(b => $"[{b}]")));
                    break;
            }
            if (AndroidDevice.Dialog is AlertDialog)
                text.AppendLine("*** dialog ***");
            if (AndroidDevice.Screen is SystemScreen system)
                text.AppendLine($"### {system.Title} ###  " + string.Join("  ", system.Options.Select(o => $"[{o}]")));
            return text.ToString().TrimEnd();
        }

        IEnumerable<string> Lines(Element element, string indent)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;

            switch (element)
            {
                case Label label:
                    var labelText = LabelText(label);
                    if (!string.IsNullOrWhiteSpace(labelText))
                        yield return indent + (Tappable(label) ? $"[{Shown(label, labelText)}]" : labelText);
                    yield break;
                case Button button:
                    yield return indent + $"[{Shown(button, ButtonName(button))}]";
                    yield break;
                case ImageButton imageButton when imageButton.Source is FileImageSource icon:
                    yield return indent + $"[{Shown(imageButton, icon.File)}]";
                    yield break;
                // A picture loaded from the web (by its address), from bytes (a photo just picked) or from a file the app stored
                // (by its name; an app's own icons go by their resource name and are not shown), or one still to load that takes a tap.
                case Image image when image.Source is UriImageSource || image.Source is StreamImageSource || image.Source is FileImageSource { File: var stored } && Path.IsPathRooted(stored) || Tappable(image):
                    var picture = image.Source switch { UriImageSource web => $"(picture {web.Uri})", FileImageSource file when Path.IsPathRooted(file.File) => $"(picture {Path.GetFileName(file.File)})", _ => "(picture)" };
                    yield return indent + (Tappable(image) ? $"[{Shown(image, picture)}]" : picture);
                    yield break;
                case Entry entry:
                    yield return indent + $"{entry.Placeholder ?? entry.AutomationId ?? "entry"}: {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}_";
                    yield break;
                case Editor editor:
                    yield return indent + $"{editor.Placeholder ?? editor.AutomationId ?? "editor"}: {editor.Text}_";
                    yield break;
                case SearchBar search:
                    yield return indent + $"{search.Placeholder ?? "search"}: {search.Text}_";
                    yield break;
                case Switch toggle:
                    yield return indent + $"({(toggle.IsToggled ? "on" : "off")}) {SwitchName(toggle)}";
                    yield break;
                case CheckBox check:
                    yield return indent + $"({(check.IsChecked ? "x" : " ")}) {check.AutomationId}";
                    yield break;
                case RadioButton radio:
                    yield return indent + $"({(radio.IsChecked ? "o" : " ")}) {radio.Content}";
                    yield break;
                case Picker picker:
                    yield return indent + $"{picker.Title ?? picker.AutomationId ?? "picker"}: {(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "")} v";
                    yield break;
                case DatePicker date:
                    yield return indent + $"date: {date.Date.ToString(date.Format)}";
                    yield break;
                case ListView list:
                    foreach (var (text, _, _) in ListItems(list))
                        yield return indent + "- " + text;
                    yield break;
                case CollectionView collection:
                    foreach (var (item, view, header) in CollectionItems(collection))
                        yield return indent + (header ? "" : "- ") + string.Join(" ", Lines(view, "").Select(l => l.Trim()));
                    yield break;
            }

            var children = ((IElementController)element).LogicalChildren.ToList();
            if (Tappable(element) && children.Count > 0)
            {
                yield return indent + "[" + Shown(element, string.Join(" ", children.SelectMany(c => Lines(c, "")).Select(l => l.Trim()))) + "]";
                yield break;
            }
            foreach (var child in children)
                foreach (var line in Lines(child, indent))
                    yield return line;
        }

        /// <summary>A label's text; a span with a tap gesture (a link) in brackets.</summary>
        static string LabelText(Label label) =>
            label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any() ? $"[{s.Text}]" : s.Text)) : label.Text;

        string Shown(Element element, string text)
        {
            if (text != null)
                shown[text.Trim()] = element;
            return text;
        }

        static bool Tappable(Element element) =>
            element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        /// <summary>A switch goes by its AutomationId, else by the label just before it in its layout.</summary>
        static string SwitchName(Switch toggle)
        {
            if (!string.IsNullOrEmpty(toggle.AutomationId))
                return toggle.AutomationId;
            if (toggle.Parent is Layout<View> layout)
            {
                var index = layout.Children.IndexOf(toggle);
                var label = layout.Children.Take(index).Reverse().OfType<Label>().FirstOrDefault()
                    ?? layout.Children.Skip(index + 1).OfType<Label>().FirstOrDefault();
                if (label != null)
                    return LabelText(label);
            }
            return "switch";
        }

        /// <summary>A button's text, or its icon's file name when it shows only an icon.</summary>
        static string ButtonName(Button button) => !string.IsNullOrEmpty(button.Text) ? button.Text : (button.ImageSource as FileImageSource)?.File;

        /// <summary>A toolbar item's text, or its icon's file name when it shows only an icon.</summary>
        static string ItemName(ToolbarItem item) => !string.IsNullOrEmpty(item.Text) ? item.Text : (item.IconImageSource as FileImageSource)?.File;

        static IEnumerable<ToolbarItem> ToolbarItems(Page page)
        {
            for (Element e = page; e is Page p; e = e.Parent)
                foreach (var item in p.ToolbarItems)
                    yield return item;
        }

        static IEnumerable<(string Text, int Index, Cell Cell)> ListItems(ListView list)
        {
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < templated.Count; i++)
            {
                var cell = templated[i];
                string text = cell switch
                {
                    TextCell t => string.Join(" ", new[] { t.Text, t.Detail }.Where(s => !string.IsNullOrEmpty(s))),
                    ViewCell v => string.Join(" ", new Screen(TextWriter.Null).Lines(v.View, "").Select(l => l.Trim())),
                    _ => cell.BindingContext?.ToString(),
                };
                yield return (text, i, cell);
            }
        }

        /// <summary>The rows; a grouped list's groups as their header (when it has a template) followed by their items.</summary>
        static IEnumerable<(object Item, View View, bool Header)> CollectionItems(CollectionView collection)
        {
            if (collection.ItemsSource == null)
                yield break;
            foreach (var item in collection.ItemsSource)
            {
                if (!collection.IsGrouped)
                    yield return (item, Row(collection, collection.ItemTemplate, item), false);
                else if (item is IEnumerable group)
                {
                    if (collection.GroupHeaderTemplate != null)
                        yield return (item, Row(collection, collection.GroupHeaderTemplate, item), true);
                    foreach (var groupItem in group)
                        yield return (groupItem, Row(collection, collection.ItemTemplate, groupItem), false);
                }
            }
        }

        /// <summary>A row as Android's platform binds it (TemplatedItemViewHolder.Bind): the template's content cast to View
        /// (a cell throws InvalidCastException); only a list with no template shows the item's text.</summary>
        static View Row(CollectionView collection, DataTemplate template, object item)
        {
            var view = template == null ? new Label { Text = item?.ToString() }
                : (View)(template is DataTemplateSelector selector ? selector.SelectTemplate(item, collection) : template).CreateContent();
            view.BindingContext = item;
            view.Parent = collection;
            return view;
        }

        /// <summary>Carries out one command line.</summary>
        public void Execute(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "tap":
                    if (!Tap(rest))
                        output.WriteLine($"Nothing to tap: {rest}");
                    break;
                case "type":
                    if (!Type(rest))
                        output.WriteLine($"No field: {rest}");
                    break;
                case "pick":
                    if (!Pick(rest))
                        output.WriteLine($"Nothing to pick: {rest}");
                    break;
                case "back":
                    Back();
                    break;
                case "show":
                case "":
                    break;
                case "push":
                    Push(rest);
                    break;
                case "contact":
                    // The user saves a contact in the phone's contacts app: contact <first name> [<last name>] <mobile number>
                    var contact = rest.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                    AndroidDevice.Contacts.Add(contact[0], contact.Length > 2 ? contact[1] : null, null, new[] { (contact[^1], Android.Provider.PhoneDataKind.Mobile) }, null);
                    break;
                case "photo":
                    // The user saves a picture on the phone (its Pictures folder), which the photo picker lists: photo <file>
                    File.Copy(rest, Path.Combine(Directory.CreateDirectory(AndroidDevice.PicturesDirectory).FullName, Path.GetFileName(rest)), true);
                    break;
                default:
                    output.WriteLine("Commands: tap <text> | type <field> <text> | pick <field> <item> | back | show | push <json> | contact <first> [<last>] <number> | photo <file> | quit");
                    break;
            }
            shown.Clear();
        }

        public bool Tap(string text)
        {
            if (Display.Answer(text))
                return true;
            if (AndroidDevice.Screen is SystemScreen system)
            {
                if (!system.Options.Contains(text, StringComparer.OrdinalIgnoreCase))
                    return false;
                system.Choose(text);
                return true;
            }
            if (AndroidDevice.PressDialogButton(text))
                return true;
            var notification = AndroidDevice.Notifications.Active.FirstOrDefault(n => Same(n.Title, text));
            if (notification != null)
            {
                AndroidDevice.Notifications.Tap(notification);
                return true;
            }

            var page = Display.CurrentPage;
            if (page == null)
                return false;
            var toolbarItem = ToolbarItems(page).FirstOrDefault(i => Same(ItemName(i), text));
            if (toolbarItem != null)
            {
                ((IMenuItemController)toolbarItem).Activate();
                return true;
            }
            for (var parent = page.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is not MultiPage<Page> tabs)
                    continue;
                var tab = tabs.Children.FirstOrDefault(t => Same(t.Title, text));
                if (tab != null)
                {
                    tabs.CurrentPage = tab;
                    return true;
                }
            }
            if (NavigationPage.GetTitleView(page) is View titleView && TapIn(titleView, text))
                return true;
            if (TapIn(page, text))
                return true;
            // A view still on this page whose text has changed since the screen the user saw takes the tap by what it showed.
            if (!shown.TryGetValue(text.Trim(), out var seen) || !Ancestors(seen).Contains(page))
                return false;
            return TapIn(seen, string.Join(" ", Lines(seen, "").Select(l => l.Trim(' ', '[', ']'))));
        }

        static IEnumerable<Element> Ancestors(Element element)
        {
            for (var parent = element.Parent; parent != null; parent = parent.Parent)
                yield return parent;
        }

        bool TapIn(Element element, string text)
        {
            if (element is VisualElement visual && (!visual.IsVisible || !visual.IsEnabled))
                return false;
            switch (element)
            {
                // A button that lets taps through (InputTransparent) is tapped through its parent's gesture.
                case Button button when Same(ButtonName(button), text) && !button.InputTransparent:
                    ((IButtonController)button).SendClicked();
                    return true;
                case ImageButton imageButton when imageButton.Source is FileImageSource icon && Same(icon.File, text):
                    ((IButtonController)imageButton).SendClicked();
                    return true;
                case Switch toggle when Same(SwitchName(toggle), text):
                    toggle.IsToggled = !toggle.IsToggled;
                    return true;
                case RadioButton radio when Same(radio.Content?.ToString(), text):
                    radio.IsChecked = true;
                    return true;
                // A link in a label: the span with that text and a tap gesture.
                case Label label when label.FormattedText?.Spans.FirstOrDefault(s => Same(s.Text, text) && s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) is Span span:
                    foreach (var tap in span.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(label);
                    return true;
                case ListView list:
                    foreach (var (itemText, index, cell) in ListItems(list))
                        if (Same(itemText, text) || (itemText ?? "").Contains(text, StringComparison.OrdinalIgnoreCase))
                        {
                            // A button or tappable view in the row takes the tap before the row does.
                            if (cell is ViewCell viewCell && TapIn(viewCell.View, text))
                                return true;
                            list.NotifyRowTapped(index, cell);
                            return true;
                        }
                    return false;
                case CollectionView collection:
                    foreach (var (item, view, header) in CollectionItems(collection))
                    {
                        var lines = Lines(view, "").Select(l => l.Trim(' ', '[', ']')).ToList();
                        if (!string.Join(" ", lines).Contains(text, StringComparison.OrdinalIgnoreCase))
                            continue;
                        // "<a row's first line> <text>" taps that text in that row (a group header's "see all").
                        var inRow = text.StartsWith(lines[0] + " ", StringComparison.OrdinalIgnoreCase) ? text.Substring(lines[0].Length + 1) : text;
                        // A tap on a row with a check box ticks (or unticks) the box; a group header is not selected.
                        if (!TapIn(view, inRow) && !header && !Tick(view) && collection.SelectionMode != SelectionMode.None)
                            collection.SelectedItem = item;
                        return true;
                    }
                    return false;
            }
            // The innermost view that takes the tap (a button, a list's row) takes it before its parent's gesture.
            if (((IElementController)element).LogicalChildren.Any(c => TapIn(c, text)))
                return true;
            if (!Tappable(element) || !Lines(element, "").Any(l => l.Trim(' ', '[', ']').Contains(text, StringComparison.OrdinalIgnoreCase)))
                return false;
            foreach (var tap in ((View)element).GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped((View)element);
            return true;
        }

        static bool Tick(Element element)
        {
            if (element is CheckBox check)
            {
                check.IsChecked = !check.IsChecked;
                return true;
            }
            return ((IElementController)element).LogicalChildren.Any(Tick);
        }

        /// <summary>Types into the field of that name; of several fields with one name (the boxes of a code), the first empty one.</summary>
        bool Type(string rest)
        {
            var page = Display.CurrentPage;
            if (page == null)
                return false;
            InputView target = null;
            string targetName = null;
            foreach (var field in Descendants(page).OfType<InputView>().Where(v => v.IsVisible && v.IsEnabled))
            {
                var name = field switch
                {
                    Entry e => e.Placeholder ?? e.AutomationId ?? "entry",
                    Editor e => e.Placeholder ?? e.AutomationId ?? "editor",
                    SearchBar s => s.Placeholder ?? s.AutomationId ?? "search",
                    _ => field.AutomationId,
                };
                if (string.IsNullOrEmpty(name) || !rest.StartsWith(name + " ", StringComparison.OrdinalIgnoreCase) && !Same(rest, name))
                    continue;
                if (target == null || string.IsNullOrEmpty(field.Text) && !string.IsNullOrEmpty(target.Text) && Same(name, targetName))
                    (target, targetName) = (field, name);
            }
            if (target == null)
                return false;
            // Typing goes to the field the user tapped: it takes the focus from the one before.
            if (!target.IsFocused)
            {
                ((IElementController)focused)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                ((IElementController)target).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                focused = target;
            }
            target.Text = rest.Length > targetName.Length ? rest.Substring(targetName.Length + 1) : "";
            return true;
        }

        bool Pick(string rest)
        {
            var page = Display.CurrentPage;
            if (page == null)
                return false;
            foreach (var picker in Descendants(page).OfType<Picker>().Where(p => p.IsVisible && p.IsEnabled))
            {
                var name = picker.Title ?? picker.AutomationId ?? "picker";
                if (!rest.StartsWith(name + " ", StringComparison.OrdinalIgnoreCase))
                    continue;
                var item = rest.Substring(name.Length + 1);
                var index = picker.Items.ToList().FindIndex(i => Same(i, item));
                if (index < 0)
                    return false;
                picker.SelectedIndex = index;
                return true;
            }
            return false;
        }

        static void Back()
        {
            if (AndroidDevice.Screen is SystemScreen system)
                system.Cancel();
            else if (AndroidDevice.Dialog is Dialog dialog)
                dialog.Dismiss();
            else
                AndroidDevice.TopActivity?.OnBackPressed();
        }

        /// <summary>A message as Firebase delivers it: {"data": {...}}; a flat object is taken as the data.</summary>
        static void Push(string json)
        {
            using var document = JsonDocument.Parse(json);
            var data = document.RootElement.TryGetProperty("data", out var inner) && inner.ValueKind == JsonValueKind.Object ? inner : document.RootElement;
            AndroidDevice.DeliverPush(data.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText()));
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Descendants(child))
                    yield return descendant;
        }

        static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
    }
}
