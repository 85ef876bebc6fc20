// The screen of the host: finds the page on top, prints it, and acts on its elements by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BRIVETO.CP.Auftrag.Pages.Start;
using Framework.Portable.CP.Shared;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace BRIVETO.Host
{
    /// <summary>
    /// Every lookup starts again from TopPage, and field names are found by reflection on each
    /// call, with nothing cached. A command therefore acts on whatever page is on top when it runs,
    /// which may not be the page printed last.
    /// </summary>
    public static class Screen
    {
        /// <summary>The popup on top, else the modal page, else the current page of the detail's
        /// navigation, else the main page.</summary>
        public static Page TopPage()
        {
            // The popup stack is checked first because a popup covers everything. The last popup
            // is the topmost one.
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
                return popups[popups.Count - 1];
            var page = Application.Current.MainPage;
            // Then the main page's modal stack is checked, then a master-detail page is unwrapped,
            // then a navigation page. For example, a start page whose detail navigation page has
            // the order page pushed onto it yields the order page, not the start page.
            if (page.Navigation.ModalStack.Count > 0)
                page = page.Navigation.ModalStack.Last();
            if (page is MasterDetailPage masterDetail)
                page = masterDetail.Detail;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        /// <summary>
        /// This is a depth-first walk with each element before its children. The contents of a
        /// ListView are not walked; its rows are read through Rows and RowText instead. Each child
        /// list is copied when the walk reaches it, so later changes to that list do not disturb
        /// the enumeration.
        /// </summary>
        static IEnumerable<Element> Walk(Element element)
        {
            yield return element;
            if (element is ListView)
                yield break;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                foreach (var descendant in Walk(child))
                    yield return descendant;
        }

        /// <summary>The x:Name of each element: the fields of the page and of its views that hold it.</summary>
        static Dictionary<object, string> Names(Page page)
        {
            // The first name found wins. Because Walk yields the page before its views, and the
            // loop goes from the derived class toward Page or ContentView, a page's own field
            // beats a view's field holding the same element. Fields that hold pages are skipped.
            var names = new Dictionary<object, string>();
            foreach (var owner in Walk(page).Where(e => e is Page || e is ContentView))
                for (var type = owner.GetType(); type != typeof(Page) && type != typeof(ContentView) && type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                        if (field.GetValue(owner) is Element value && !(value is Page) && !names.ContainsKey(value))
                            names[value] = field.Name;
            return names;
        }

        /// <summary>
        /// An element is looked up by field name first, then a toolbar item by its text, then the
        /// first button by its text. Both text matches ignore case. Hidden elements are found too,
        /// because no visibility check is made here.
        /// </summary>
        public static object Find(string name)
        {
            var page = TopPage();
            var names = Names(page);
            var named = names.FirstOrDefault(n => n.Value == name).Key;
            if (named != null)
                return named;
            return page.ToolbarItems.FirstOrDefault(t => string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase)) as object
                ?? Walk(page).OfType<Button>().FirstOrDefault(b => string.Equals(b.Text, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("Kein Element " + name);
        }

        /// <summary>
        /// A missing element and an element of the wrong type both end in an ArgumentException,
        /// which Step prints as an error line.
        /// </summary>
        public static T Find<T>(string name) where T : class =>
            Find(name) as T ?? throw new ArgumentException(name + " ist kein " + typeof(T).Name);

        /// <summary>
        /// A null ItemsSource gives an empty list. The rows are copied, so an index from Print
        /// stays stable while the command runs.
        /// </summary>
        public static IList Rows(ListView list) => (list.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>
        /// A fresh cell is made from the template for each row and bound to the item; a template
        /// selector picks the template per item. For a ViewCell, label texts and switch states are
        /// read in tree order, and empty texts are dropped. For example, labels "4711" and
        /// "Schraube" with a switch that is on give "4711 | Schraube | [x]".
        /// </summary>
        public static string RowText(ListView list, object item)
        {
            if (list.ItemTemplate == null)
                return item?.ToString();
            var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
            var cell = (Cell)template.CreateContent();
            cell.BindingContext = item;
            var texts = cell switch
            {
                TextCell text => new[] { text.Text, text.Detail },
                ViewCell view => Walk(view.View).Select(e => e switch
                {
                    Label label => label.Text,
                    Switch toggle => toggle.IsToggled ? "[x]" : "[ ]",
                    _ => null
                }),
                _ => new[] { item?.ToString() }
            };
            return string.Join(" | ", texts.Where(t => !string.IsNullOrWhiteSpace(t)));
        }

        static bool Visible(Element element)
        {
            // An element counts as hidden if it or any ancestor below the page has IsVisible set
            // to false. The page itself is not checked.
            for (var e = element; e != null && !(e is Page); e = e.Parent)
                if (e is VisualElement visual && !visual.IsVisible)
                    return false;
            return true;
        }

        public static void Print(TextWriter output)
        {
            var page = TopPage();
            var names = Names(page);
            string Name(object element) => names.TryGetValue(element, out var name) ? " " + name : string.Empty;

            output.WriteLine($"== {page.Title} [{page.GetType().Name}] ==");
            foreach (var item in page.ToolbarItems)
                output.WriteLine($"Toolbar{Name(item)}: {item.Text}");
            // Elements are printed in walk order, and only the kinds in the switch below are
            // printed. Layouts and other views produce no line.
            foreach (var element in Walk(page).Where(Visible))
            {
                switch (element)
                {
                    // A label with no text is still printed when it has gesture recognizers, so
                    // that it can be tapped.
                    case Label label when !string.IsNullOrEmpty(label.Text) || label.GestureRecognizers.Count > 0:
                        output.WriteLine($"Label{Name(label)}: {label.Text}{(label.GestureRecognizers.Count > 0 ? " (tap)" : "")}");
                        break;
                    case Entry entry:
                        // A password is masked only when it is not empty, so an empty field stays
                        // visibly empty.
                        output.WriteLine($"Entry{Name(entry)}: {(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? "****" : entry.Text)}");
                        break;
                    case Button button:
                        // A disabled button is marked; Tap refuses it with an error.
                        output.WriteLine($"Button{Name(button)}: {button.Text}{(button.IsEnabled ? "" : " (gesperrt)")}");
                        break;
                    case Switch toggle:
                        output.WriteLine($"Switch{Name(toggle)}: {(toggle.IsToggled ? "an" : "aus")}");
                        break;
                    case Picker picker:
                        output.WriteLine($"Picker{Name(picker)}: {picker.Title}");
                        // The indexes printed here are the ones the pick command takes. The star
                        // marks SelectedIndex.
                        for (var i = 0; i < picker.Items.Count; i++)
                            output.WriteLine($"  {(i == picker.SelectedIndex ? "*" : " ")}{i}: {picker.Items[i]}");
                        break;
                    // Only images with a stream source are printed. Unnamed images all share the
                    // file Image.png, so each one overwrites the one before it.
                    case Image image when image.Source is StreamImageSource source:
                        output.WriteLine($"Image{Name(image)}: {SavePicture(names.TryGetValue(image, out var name) ? name : "Image", source)}");
                        break;
                    case DatePicker date:
                        output.WriteLine($"DatePicker{Name(date)}: {date.Date:yyyy-MM-dd}");
                        break;
                    case ListView list:
                        var rows = Rows(list);
                        output.WriteLine($"ListView{Name(list)}: {rows.Count} Zeilen");
                        // The row numbers printed here are the indexes that the select command
                        // takes.
                        for (var i = 0; i < rows.Count; i++)
                            output.WriteLine($"  {i}: {RowText(list, rows[i])}");
                        break;
                }
            }
            // The menu line is printed whenever the main page is a master-detail page with a start
            // menu, even while a popup or modal page covers it.
            if (Application.Current.MainPage is MasterDetailPage masterDetail && masterDetail.Master is StartMasterPage menu)
                output.WriteLine("Menü: " + string.Join(" | ", Rows(menu.LvMaster).Cast<object>().Select((item, i) => $"{i} {RowText(menu.LvMaster, item)}")));
        }

        /// <summary>Shows a picture as a console can: as a PNG file of the app folder, named after its
        /// element. The page's factory may hand out the same stream each time, so it is read from
        /// its start and left open.</summary>
        static string SavePicture(string name, StreamImageSource source)
        {
            var path = Path.Combine(GlobalParameter.GetAppPath(), name + ".png");
            var stream = source.Stream(CancellationToken.None).Result;
            if (stream.CanSeek)
                stream.Position = 0;
            // File.Create replaces the picture from an earlier print.
            using (var file = File.Create(path))
                stream.CopyTo(file);
            return path;
        }

        /// <summary>Runs one command line on the page on top.</summary>
        public static void Execute(string line)
        {
            // A command, then a name and its value; tap takes the rest of the line as its name.
            var command = line.Split(' ', 2);
            // Splitting "tap" in two keeps spaces in a button's text, so "tap Neue Bestellung"
            // looks for that whole text. Split this way, a double space after tap stays in the
            // name and then matches nothing. Other commands split into at most three non-empty
            // parts, so "type Bemerkung zwei Worte" puts "zwei Worte" into the entry named
            // Bemerkung.
            var parts = command[0] == "tap" ? command : line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string Argument(int i) => parts.Length > i ? parts[i] : throw new ArgumentException("Zu wenige Angaben: " + line);
            switch (parts[0])
            {
                case "type":
                    // Giving no value clears the entry. Setting Text raises TextChanged, as typing
                    // would.
                    Find<Entry>(Argument(1)).Text = parts.Length > 2 ? parts[2] : string.Empty;
                    break;
                case "complete":
                    ((IEntryController)Find<Entry>(Argument(1))).SendCompleted();
                    break;
                case "tap":
                    Tap(Find(Argument(1)));
                    break;
                case "select":
                    // Setting SelectedItem raises ItemSelected. Choosing the row that is already
                    // selected leaves the property unchanged and so raises no event.
                    Select(Find<ListView>(Argument(1)), Argument(2));
                    break;
                case "menu":
                    var masterDetail = Application.Current.MainPage as MasterDetailPage
                        ?? throw new ArgumentException("Kein Menü auf dieser Seite");
                    // The menu belongs to the main page even when a popup or modal page is on top.
                    // A master that is not a StartMasterPage makes this cast throw.
                    Select(((StartMasterPage)masterDetail.Master).LvMaster, Argument(1));
                    break;
                case "pick":
                    var picker = Find<Picker>(Argument(1));
                    picker.SelectedIndex = RowIndex(Argument(2), picker.Items.Count);
                    break;
                case "toggle":
                    var toggle = Find<Switch>(Argument(1));
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case "date":
                    // Only the form yyyy-MM-dd is accepted; any other form throws a
                    // FormatException.
                    Find<DatePicker>(Argument(1)).Date = DateTime.ParseExact(Argument(2), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    break;
                case "back":
                    Back();
                    break;
                default:
                    throw new ArgumentException("Unbekannter Befehl: " + parts[0]);
            }
        }

        /// <summary>
        /// For a count of 3, the values "0" to "2" pass, while "3", "-1" and "x" all throw.
        /// </summary>
        static int RowIndex(string text, int count) =>
            int.TryParse(text, out var index) && index >= 0 && index < count ? index : throw new ArgumentException("Keine Zeile " + text);

        static void Select(ListView list, string row)
        {
            var rows = Rows(list);
            list.SelectedItem = rows[RowIndex(row, rows.Count)];
        }

        static void Tap(object element)
        {
            // A disabled button fails its case. Unless it carries a tap recognizer, it then falls
            // through to the default case and throws. For other views, only the first tap
            // recognizer is fired.
            switch (element)
            {
                case Button button when button.IsEnabled:
                    button.SendClicked();
                    break;
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    break;
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap:
                    tap.SendTapped(view);
                    break;
                default:
                    throw new ArgumentException("Darauf lässt sich nicht tippen");
            }
        }

        static void Back()
        {
            var page = Application.Current.MainPage;
            // Back closes the topmost layer first: a popup, then a modal page, then the top page
            // of the navigation stack. A navigation page holding a single page has nothing to pop,
            // so the command throws there.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
            else if (page.Navigation.ModalStack.Count > 0)
                page.Navigation.PopModalAsync();
            else if (TopPage().Navigation.NavigationStack.Count > 1)
                TopPage().Navigation.PopAsync();
            else
                throw new ArgumentException("Hier geht es nicht zurück");
        }
    }
}
