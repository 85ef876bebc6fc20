/*
 * Builds the settings menu as a list of items and reacts to taps. Most items carry a page type,
 * which is created and pushed when the item is selected. The scanned-articles item instead flips a
 * true/false string stored under its key in the application properties and swaps the Yes/No ending
 * of its title. The password and PIN entries are left out during a test run.
 */
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            InitializeMenu();
        }

        protected void InitializeMenu()
        {
            List<MasterPageItem> pageItems = new List<MasterPageItem>();
            pageItems.Add(new MasterPageItem { Title = AppResources.UpdateDatabase, IconSource = "restore.png", TargetType = typeof(UpdateDatabasePage) });
            if (GlobalParameter.IsTestRun == false)
            {
                pageItems.Add(new MasterPageItem { Title = AppResources.ChangePassword, IconSource = "password.png", TargetType = typeof(SetPasswordPage) });
                pageItems.Add(new MasterPageItem { Title = AppResources.SetPin, IconSource = "password.png", TargetType = typeof(SetPinPage) });
                pageItems.Add(new MasterPageItem { Title = AppResources.DeletePin, IconSource = "password.png", TargetType = typeof(DeletePinPage) });
            }
            // This item has no target type. Its title starts from the global ConfirmScannedArticle
            // value, and selecting it toggles the property key instead of navigating.
            pageItems.Add(new MasterPageItem { Title = AppResources.ConfirmScannedArticles + ( GlobalParameter.ConfirmScannedArticle ? AppResources.Yes : AppResources.No ), IconSource = "scan_24.png", ApplicationCurrentProperty_Key = "ConfirmScannedArticles", TogglesApplicationProperties = true});
            pageItems.Add(new MasterPageItem { Title = AppResources.About, IconSource = "info.png", TargetType = typeof(AboutPage) });

            // This sets the source of the list from the page markup. The next statement replaces
            // lvSettings with a new list that becomes the whole page content, and only that new
            // list gets the selection handler.
            lvSettings.ItemsSource = new ObservableCollection<List<MasterPageItem>> { pageItems };

            lvSettings = new ListView
            {
                ItemsSource = pageItems,
                RowHeight = 55,
                ItemTemplate = new DataTemplate(typeof(MasterViewCell)),
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
            };
            lvSettings.ItemSelected += OnItemSelected;

            // Leaves 20 units of space above the list.
            this.Padding = new Thickness(0, 20, 0, 0);
            this.Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                        lvSettings
                }
            };
        }

        protected void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem is MasterPageItem item)
            {
                if (item.TogglesApplicationProperties)
                {
                    object storedStatus;
                    // A missing, null or non-boolean value counts as true, so the first tap stores
                    // "False", and a stored "false" becomes "True".
                    var currentStatus = Application.Current.Properties.TryGetValue(item.ApplicationCurrentProperty_Key, out storedStatus) ? storedStatus?.ToString() : null;
                    if (string.IsNullOrEmpty(currentStatus) || (!currentStatus.Equals("false", StringComparison.InvariantCultureIgnoreCase) && !currentStatus.Equals("true", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        currentStatus = true.ToString();
                    }
                    var switchedStatus = !Convert.ToBoolean(currentStatus);
                    // Existing keys are overwritten and new ones are added, since Add throws on a
                    // key that is already present.
                    if (Application.Current.Properties.ContainsKey(item.ApplicationCurrentProperty_Key))
                    {
                        Application.Current.Properties[item.ApplicationCurrentProperty_Key] = switchedStatus.ToString();
                    }
                    else
                    {
                        Application.Current.Properties.Add(item.ApplicationCurrentProperty_Key, switchedStatus.ToString());
                    }
                    // The title changes only if it ends in a colon, a space and the Yes or No
                    // text; the part before the first colon is kept.
                    if (item.Title.EndsWith(": " + AppResources.Yes))
                    {
                        item.Title = item.Title.Split(':')[0] + ": " + AppResources.No;
                        item.OnPropertyChanged();
                    }
                    else if (item.Title.EndsWith(": " + AppResources.No))
                    {
                        item.Title = item.Title.Split(':')[0] + ": " + AppResources.Yes;
                        item.OnPropertyChanged();
                    }
                    // Clearing the selection lets the same row be tapped again; the event this
                    // raises carries no item, so the type check skips it.
                    lvSettings.SelectedItem = null;
                }
                else
                {
                    lvSettings.SelectedItem = null;
                    // Activator needs the target page to have a public parameterless constructor.
                    Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType));
                }
            }
        }
    }
}
