/*
 * Shows one article in a popup, lets the user choose an order quantity, and adds that quantity to
 * the current shopping cart order. The constructor fills the labels and sets a starting amount.
 * The plus, minus and completed handlers each pass the field text and the article to
 * ArticleAmountCalculationHelper and write its result back, so the field shows the helper's
 * normalized value. AddArticle normalizes once more, then raises the amount of a matching position
 * or appends a new one, shows a toast and closes the popup.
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
    public partial class ArticleDetailPopUp : PopUpBase
    {
        /// <summary>
        /// Created only when the order's Auftragsart is 3, so otherwise it stays null; AddArticle
        /// reads it only under that same check.
        /// </summary>
        Switch switch99;
        Article _article;

        public ArticleDetailPopUp(Article article)
        {
            _article = article;

            InitializeComponent();

            lblArticleNo.Text = _article.art_no;
            lblArticleDesc1.Text = _article.desc_1;
            lblArticleDesc2.Text = _article.desc_2;
            lblEAN.Text = _article.ean_no_1;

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
           
            // The start value is the article's current Amount when it reaches z_pack_unit, and
            // z_pack_unit otherwise. For example, Amount 2 with z_pack_unit 6 shows 6, and Amount
            // 12 shows 12.
            if (_article.Amount >= _article.z_pack_unit)
            {
                txtAmount.Text = _article.Amount.ToString();
                return;
            }


            txtAmount.Text = _article.z_pack_unit.ToString();
        }

        protected void TxtAmount_Completed(object sender, EventArgs e)
        {
            txtAmount.Text = ArticleAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _article).ToString();
        }

        protected void BtnAdd_Click(object sender, EventArgs e)
        {
            txtAmount.Text = ArticleAmountCalculationHelper.AddAmount(txtAmount.Text, _article).ToString();
        }

        protected void BtnSub_Click(object sender, EventArgs e)
        {
            txtAmount.Text = ArticleAmountCalculationHelper.SubArticleAmount(txtAmount.Text, _article).ToString();
        }

        protected void AddArticle(object sender, EventArgs e)
        {
            //Artikelanzahl muss ein Vielfaches von der Bestelleinheit sein
            int amount = ArticleAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _article);
            // When normalizing changed the typed text, only the corrected value is shown and
            // nothing is added; the user has to tap again to confirm it.
            if (amount.ToString() != txtAmount.Text)
            {
                txtAmount.Text = amount.ToString();
                return;
            }

            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                _article.is99 = switch99.IsToggled;
            }

            var orderType = OrderHelper.GetOrderType(ShoppingCartHelper.Order);

            OrderPos orderPos = null;

            //zwei gleiche Artikel prüfen
            if (orderType.Order_ArtUnique == 1)
            {
                // With Order_ArtUnique set to 1, an article number is merged into its existing
                // position. For example, 6 already in the cart plus 12 gives a Menge of 18.
                orderPos = ShoppingCartHelper.GetOrderPosByArticleNo(_article.art_no);

                if (orderPos != null)
                {
                    orderPos.Menge += amount;
                }

                // This runs in the unique case whether or not a matching position was found.
                ShoppingCartHelper.SaveAndNewOrder(false);
            }

            //zwei gleiche Artikel sind zulässig oder ein anders Artikel wird der Bestellung hinzugefügt
            if (orderType.Order_ArtUnique != 1 || orderPos == null)
            {
                // A new position is built only when nothing was merged: orderPos is non-null only
                // after the unique branch has already added the amount.
                var orderPosToAdd = ArticleOrderConvertHelper.ConvertArticle2OrderPos(_article);
                orderPosToAdd.Menge = amount;
                ShoppingCartHelper.AddOrderPos(orderPosToAdd);
            }

            // The toast text is built from the first description label, which the constructor
            // filled from desc_1.
            DependencyService.Get<IDialog>().ShowToast($"{lblArticleDesc1.Text} {AppResources.Added}", 1800);

            
            // PopAsync is not awaited, so the handler returns before the popup has closed.
            PopupNavigation.Instance.PopAsync();
        }
    }
}
