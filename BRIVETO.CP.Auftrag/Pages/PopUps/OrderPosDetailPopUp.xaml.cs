/*
 * Edits the quantity of a position already in the order, using the same layout and flow as the
 * article popup but working on an OrderPos with OrderPosAmountCalculationHelper. The constructor
 * fills the labels and sets a starting amount. The plus, minus and completed handlers write the
 * helper's normalized result back into the field. AddArticle normalizes once more, writes the
 * amount and switch state into the OrderPos it was given, passes it to
 * ShoppingCartHelper.AddOrderPos, shows a toast and closes the popup.
 */
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Rg.Plugins.Popup.Services;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using System;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.PopUps
{
    public partial class OrderPosDetailPopUp : PopUpBase
    {
        /// <summary>
        /// Exists only when the order's Auftragsart is 3, and AddArticle reads it only under that
        /// same check.
        /// </summary>
        Switch switch99;
        /// <summary>
        /// The position passed to the constructor; AddArticle changes this same object in place.
        /// </summary>
        OrderPos _orderPos;

        public OrderPosDetailPopUp(OrderPos orderPos)
        {
            _orderPos = orderPos;

            InitializeComponent();

            lblArticleNo.Text = _orderPos.ArtNo;
            lblArticleDesc1.Text = _orderPos.Calc_Desc_1;
            lblArticleDesc2.Text = _orderPos.Calc_Desc_2;
            lblEAN.Text = _orderPos.Ean;

            txtAmount.Completed += TxtAmount_Completed;

            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                switch99 = new Switch()
                {
                    IsToggled = false,
                    HorizontalOptions = LayoutOptions.Start
                };
                Label switchLabel = new Label()
                {
                    Text = "99 ",
                    VerticalTextAlignment = TextAlignment.Center
                };

                // The switch goes in column 1 and its label in column 0 of the grid's first row.
                grid.Children.Add(switch99, 1, 0);
                grid.Children.Add(switchLabel, 0, 0);
                switch99.IsToggled = false;
                txtAmount.Text = "1";
            }
            
            // The start value is the position's Menge when it reaches z_pack_unit, and z_pack_unit
            // otherwise. For example, Menge 3 with z_pack_unit 10 shows 10, and Menge 20 shows 20.
            if (_orderPos.Menge >= _orderPos.z_pack_unit)
            {
                txtAmount.Text = _orderPos.Menge.ToString();
                return;
            }


            txtAmount.Text = _orderPos.z_pack_unit.ToString();
        }

        protected void TxtAmount_Completed(object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _orderPos).ToString();
        }

        protected void BtnAdd_Click(object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.AddAmount(txtAmount.Text, _orderPos).ToString();
        }

        protected void BtnSub_Click(object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.SubArticleAmount(txtAmount.Text, _orderPos).ToString();
        }

        protected void AddArticle(object sender, EventArgs e)
        {
            //Artikelanzahl muss ein Vielfaches von der Bestelleinheit sein
            int amount = OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _orderPos);
            // When normalizing changed the typed text, the corrected value is shown and the
            // handler stops; a second tap is needed to save.
            if (amount.ToString() != txtAmount.Text)
            {
                txtAmount.Text = amount.ToString();
                return;
            }

            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                _orderPos.is99 = switch99.IsToggled;
            }

            // Menge is overwritten with the chosen amount rather than added to, unlike the merge
            // path in the article popup.
            _orderPos.Menge = amount;
            ShoppingCartHelper.AddOrderPos(_orderPos);

            DependencyService.Get<IDialog>().ShowToast($"{lblArticleDesc1.Text} {AppResources.Added}", 1800);

            
            // PopAsync is not awaited, so the handler returns before the popup has closed.
            PopupNavigation.Instance.PopAsync();
        }
    }
}
