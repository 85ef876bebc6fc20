using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using Rg.Plugins.Popup.Services;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.PopUps
{
    public partial class ShoppingCartPopup : PopUpBase
    {
        OrderPos _orderPos;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="orderPos"></param>
        public ShoppingCartPopup(OrderPos orderPos)
        {
            // The field is set before InitializeComponent so that any handler raised while the
            // XAML loads already sees the order line.
            _orderPos = orderPos;
            InitializeComponent();
            BindingContext = orderPos;
        }

        /// <summary>
        /// Event-handler, wenn auf AMount-TextBox das Event "Completed" ausgelöst wird (Enter, OK-Button)
        /// Menge, die im Edit eingegeben wird, berechnen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void TxtAmount_Completed(Object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _orderPos).ToString();
        }

        /// <summary>
        /// Event-handler, wenn auf den "+"-Button geklickt wird
        /// Menge mit dem "+" berechnen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnAdd_Click(Object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.AddAmount(txtAmount.Text, _orderPos).ToString();
        }

        /// <summary>
        /// Event-handler, wenn auf den "-"-Button geklickt wird
        /// Menge mit dem "-" berechnen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnSub_Click(Object sender, EventArgs e)
        {
            txtAmount.Text = OrderPosAmountCalculationHelper.SubArticleAmount(txtAmount.Text, _orderPos).ToString();
        }

        /// <summary>
        /// Event-handler, wenn auf den "OK"-Button geklickt wird
        /// Mengen und Preise ändern und speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void UpdateArticle(Object sender, EventArgs e)
        {
            var newValue = OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered(txtAmount.Text, _orderPos);

            // If the helper corrected the typed quantity, the corrected value is only shown and
            // nothing is saved; the user has to confirm a second time, so a quantity the user has
            // not seen is never written.
            if (newValue.ToString() != txtAmount.Text)
            {
                txtAmount.Text = newValue.ToString();
                return;
            }

            ShoppingCartHelper.UpdateOrderPosAmount(_orderPos, newValue);
            // "ChangeArticle" is sent here and again in DismissPopUp after the popup closes, so
            // subscribers get it twice for one update.
            MessagingCenter.Send(this, "ChangeArticle");

            DependencyService.Get<IDialog>().ShowToast($"{lblArticleDesc1.Text} {AppResources.Added}", 1800);

            DismissPopUp();
        }

        /// <summary>
        /// Event-handler, wenn auf den "Artikel entfernen"-Button geklickt wird
        /// vollständige Artikelposition entfernen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DeleteArticle(Object sender, EventArgs e)
        {

            try
            {
                // Only the delete path runs in this try block; a failure is rethrown unchanged, so
                // no toast appears and the popup stays open.
                ShoppingCartHelper.DeleteOrderPos(_orderPos);
                DependencyService.Get<IDialog>().ShowToast(AppResources.ArticleDeleted, 1800);

                DismissPopUp();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// PopUp schließen
        /// </summary>
        private async void DismissPopUp()
        {
            // DismissPopUp is async void, so callers go on before the popup has closed; the
            // message after the await is sent only once the pop animation has finished.
            await PopupNavigation.Instance.PopAsync(true);
            MessagingCenter.Send(this, "ChangeArticle");
        }
    }
}
