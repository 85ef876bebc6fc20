/*
 * Builds the slide-out navigation menu of a master-detail layout. The constructor loads the XAML,
 * sets the title and calls InitializeMenu. InitializeMenu takes the entries from the virtual
 * InitMasterPageItems and shows them as a ListView, which LvMaster exposes. The list sits under a
 * black title bar in a two-row grid. Subclasses can change the entries by overriding
 * InitMasterPageItems.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.Pages.Settings;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.ViewModels;
using BRIVETO.CP.Auftrag.Pages.Login;



namespace BRIVETO.CP.Auftrag.Pages.Start
{
	public partial class StartMasterPage : ContentPage
	{
        /// <summary>
        /// Exposes the list built in InitializeMenu, so callers must use it after construction.
        /// </summary>
        public ListView LvMaster
        {
            get
            {
                // Returns whatever InitializeMenu last assigned. Calling InitializeMenu again
                // creates a new list, so references taken earlier point to the old one.
                return lvMaster;
            }
        }

        #region ctor
        public StartMasterPage()
        {
            // Runs first because InitializeMenu later replaces Content with the grid.
            InitializeComponent();

            this.Title = AppResources.Menu;
            // This calls the virtual InitMasterPageItems from the base constructor, so an override
            // runs before a subclass constructor body has set its own fields.
            InitializeMenu();

            // Byte components from 0 to 255, giving a light grey.
            this.BackgroundColor = Color.FromRgb(220, 220, 220);
        }
        #endregion

        /// <summary>
        /// MenuItems definieren
        /// </summary>
        /// <returns>Liste der Menüelemente</returns>
        protected virtual List<MasterPageItem> InitMasterPageItems()
        {
            // Entries become rows from top to bottom in this order. ToUpper() uses the current
            // culture, so the casing follows the device language. Two entries share archive.png.
            return new List<MasterPageItem>(new[]{
                new MasterPageItem { Title = AppResources.ArticleSearch.ToUpper(), IconSource = "Search.png", TargetType = typeof (StartDetailPage) },


                new MasterPageItem { Title = AppResources.ShoppingCart.ToUpper(), IconSource = "cartMaster.png", TargetType = typeof (ShoppingCartPage)},
                new MasterPageItem { Title = AppResources.OrderHistory.ToUpper(), IconSource = "archive.png", TargetType = typeof (OrderHistoryPage) },
                new MasterPageItem { Title = AppResources.OpenOrders.ToUpper(), IconSource = "archive.png", TargetType = typeof (OpenOrdersPage) },

                new MasterPageItem { Title = AppResources.Settings.ToUpper(), IconSource = "setting_y_1.png", TargetType = typeof(SettingsPage) },

                new MasterPageItem { Title = AppResources.Logout.ToUpper(), IconSource = "logout_y.png", TargetType = typeof(LogoutPage) }

            });
        }

        /// <summary>
        /// LAyout des Menus definieren
        /// </summary>
        protected void InitializeMenu()
        {
            // ItemsSource gets a plain List, which does not raise change notifications, so adding
            // to it later will not refresh the rows.
            var masterPageItems = InitMasterPageItems();

            // set lvMaster property to new ListView
            lvMaster = new ListView
            {
                RowHeight = 55,
                Margin = new Thickness(0, 25, 0, 0),
                ItemsSource = masterPageItems,
                ItemTemplate = new DataTemplate(typeof(MasterViewCell)),
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None
                
            };


            // EndAndExpand pushes the label to the bottom of the 110-unit title row.
            var lblTitle = new Label()
            {
                Text = AppResources.Menu.ToUpper(),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                BackgroundColor = Color.Black,
                FontSize = 24,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(20, 35, 0, 10)
            };


            // The box fills the whole title cell to form the black bar behind the label.
            var boxView = new BoxView
            {
                Color = Color.Black,
                BackgroundColor = Color.Black,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // One star column, so every child spans the full width.
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });            
            // Row 0 has a fixed 110 height for the title bar; row 1 gets the rest for the menu
            // list.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(110, GridUnitType.Absolute) });
            // The star row takes all height left after the fixed 110.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
           
            // The box is added before the label in the same cell, so the label draws on top of the
            // black background.
            grid.Children.Add(boxView, 0, 0);
            grid.Children.Add(lblTitle, 0, 0);
            // The list fills row 1 under the title bar.
            grid.Children.Add(lvMaster, 0, 1);

            // The icon is set as the menu page icon.
            Icon = "hamburger.png";

            // This replaces any content set by InitializeComponent.
            Content = grid;
        }
    }
}
