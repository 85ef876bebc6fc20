/*
 * Lets the user pick or enter the contact and address for an order's labels, or send the labels to
 * external sales instead. The constructor loads country translations and the customer's label
 * contacts, fills the contact, country and destination pickers, and binds the form to one contact.
 * The picker handlers then swap that bound contact and keep its COUNTRY in step with the country
 * picker. The page shares state through ShoppingCartHelper.Order and
 * ShoppingCartHelper.IsLabelOrderForCustomer, reading them on open and writing them in
 * FinishContactEditing, which checks mandatory fields, stores the contact with its German country
 * name and opens the article search page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;

using Framework.Portable.CP;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Models.BRIVETO365;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Shared;
using Framework.Portable.CP.DependencyService;

using Acr.UserDialogs;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerContactPageVALVAFEN : ContentPage
    {
		/// <summary>
		/// Contacts loaded for the order's Kundennummer plus the one entry Initialize may add;
		/// PickerContact_SelectedIndexChanged uses pickerContact indexes directly as indexes into
		/// this list.
		/// </summary>
		private List<ContactsModel> contacts;

		/// <summary>
		/// Contact the form is bound to; the contact picker, the add button and
		/// FinishContactEditing replace it, and FinishContactEditing stores it as the order's
		/// labelContact.
		/// </summary>
		private ContactsModel contactForBinding;
		/// <summary>
		/// Used only for loading; the country translations themselves sit in the static
		/// MasterDataDb.CountryTranslations.
		/// </summary>
		private MasterDataDb masterData;
		protected WebserviceHelper WebserviceHelper { get; set; }

		public CustomerContactPageVALVAFEN()
        {
			InitializeComponent();
			Initialize();
        }


		/// <summary>
		/// Static initializers run once per process, so a culture change after the page type is
		/// first used is not picked up by this field or by currentCountryRegionID.
		/// </summary>
		private static string currentLanguageID = CustomerContactPageVALVAFEN.GetCurrentLanguageID();

        private static string currentCountryRegionID = CustomerContactPageVALVAFEN.GetCurrentCountryRegionID();


		/// <summary>
		/// Maps the UI language to the region ID used to preselect the country picker; "en" and any
		/// unlisted language give "DEU", while "nl" gives "NLD".
		/// </summary>
		private static string GetCurrentCountryRegionID()
		{
			switch (GlobalParameter.Culture.TwoLetterISOLanguageName.ToLower())
			{
				case @"de":
					return "DEU";
				case @"fr":
					return "FRA";
				case @"en":
					return "DEU";
				case @"es":
					return "TALDEVAN";
				case @"nl":
					return "NLD";
				default:
					return "DEU";
			}
		}

		/// <summary>
		/// Gives the LanguageID that, together with the region above, picks one CountryTranslation
		/// row; culture "fr", for example, gives region "FRA" and language "fr".
		/// </summary>
		private static string GetCurrentLanguageID()
		{
			switch (GlobalParameter.Culture.TwoLetterISOLanguageName.ToLower())
			{
				case @"de":
					return "de-DE";
				case @"fr":
					return "fr";
				case @"en":
					return "en-US";
				case @"es":
					return "es";
				case @"nl":
					return "nl";
				default:
					return "de-DE";
			}
		}

		/// <summary>
		/// Returns null for a null translation and the translation's own Shortname when it is
		/// already "de-DE". Otherwise it returns the Shortname of the "de-DE" translation with the
		/// same CountryRegionID, or null when there is none. The order contact stores this value,
		/// while the picker shows the current-language name.
		/// </summary>
		public string GetCountryShortnameInGerman(CountryTranslation ct)
		{
			if (ct == null)
			{
				return null;
			}

			if (ct.LanguageID == "de-DE")
            {
                return ct.Shortname;
			}

			// If several German rows share the region, the first one wins.
			return MasterDataDb.CountryTranslations
							  .Where(CT => CT.CountryRegionID == ct.CountryRegionID && CT.LanguageID == "de-DE")
							  .FirstOrDefault()
							  ?.Shortname;
		}


		private void Initialize()
		{
			this.masterData = new MasterDataDb();
			this.WebserviceHelper = new WebserviceHelper();

			// Loads translations only while the static cache is empty, so later page instances
			// reuse them; the code below needs this load to leave the cache non-null.
			if (MasterDataDb.CountryTranslations == null)
			{
				this.masterData.GetCountryTranslations();
			}

			this.pickerContact.SelectedIndexChanged += PickerContact_SelectedIndexChanged;
			this.pickerCountry.SelectedIndexChanged += this.PickerCountry_SelectedIndexChanged;

			this.pickerCountry.ItemsSource = MasterDataDb.CountryTranslations;
			this.pickerCountry.ItemDisplayBinding = new Binding("Shortname");

			// Null when no row matches this region and language; the country picker then stays
			// unselected.
			var ct = MasterDataDb.CountryTranslations.Where(CT => CT.CountryRegionID == CustomerContactPageVALVAFEN.currentCountryRegionID
								&& CT.LanguageID == CustomerContactPageVALVAFEN.currentLanguageID)
								.FirstOrDefault();
			
			this.pickerCountry.SelectedItem = ct;

			this.contacts = this.masterData.GetCustomerContactsLabel(ShoppingCartHelper.Order.Kundennummer);


			// Index 0 means customer and index 1 means external sales; every other method tests
			// SelectedIndex against these two numbers.
			this.pickerLabelOrderDestination.ItemsSource = new List<string> {AppResources.Customer, AppResources.DestinationExternalSales};
			// The selection is set before the handler is subscribed, so the destination handler
			// does not run while the page opens.
			this.pickerLabelOrderDestination.SelectedItem = AppResources.Customer;
			this.pickerLabelOrderDestination.SelectedIndexChanged += this.PickerLabelOrderDestination_SelectedIndexChanged;

			if (this.contacts == null)
			{
				this.contacts = new List<ContactsModel>();
			}

			// Index 0 was just selected, so only LabelLocationId decides the branch. This branch
			// replaces the order's labelContact with a new one whose country is the preselected
			// translation converted to German.
			if (!string.IsNullOrEmpty(ShoppingCartHelper.Order.LabelLocationId) &&
				this.pickerLabelOrderDestination.SelectedIndex != 1)
			{
				var landText = this.GetCountryShortnameInGerman(ct);
				ShoppingCartHelper.Order.labelContact = new ContactsModel
				{
					BUSI_PARTNER = ShoppingCartHelper.Order.Kundennummer,
					ROLES = "Labels", 
					COUNTRY = landText
				};

				this.contactForBinding = ShoppingCartHelper.Order.labelContact;
			    // Adds the contact only when no loaded contact shares its CONTACTID.
			    if (this.contactForBinding != null && (this.contacts.Where(c => c.CONTACTID == this.contactForBinding.CONTACTID).Count()) == 0)
				{
					this.contacts.Add(this.contactForBinding);
				}
			}
			else
			{
				// Without a LabelLocationId, an entry holding only the (possibly empty) location
				// is appended. The bound contact becomes the first with PRIMARY_CONTACT == 1, or
				// null if there is none.
				this.contacts.Add(new ContactsModel
				{
					LOCATIONID = ShoppingCartHelper.Order.LabelLocationId,
					BUSI_PARTNER = ShoppingCartHelper.Order.Kundennummer,
					ROLES = "Labels"
				});

				this.contactForBinding = this.contacts.Find(m => m.PRIMARY_CONTACT == 1);
			}

			foreach (var contact in this.contacts)
			{
				// verberge leeren Eintrag
				if (!IsContactEmpty(contact))
				{
					this.pickerContact.Items.Add(contact.DESCRIPTION);
				}
			}

			// A hidden contact has no row in the picker, so none is selected for it.
			int selectedIndex = this.contacts.IndexOf(this.contactForBinding);
			this.pickerContact.SelectedIndex = selectedIndex < 0 ? 0 : (selectedIndex < this.pickerContact.Items.Count ? selectedIndex : -1);

			this.BindingContext = this.contactForBinding;
			this.ResetTextColor();
		}

		/// <summary>
		/// A contact counts as empty only when description, street and city are all missing or the
		/// text "(null)".
		/// </summary>
		private bool IsContactEmpty(ContactsModel contact)
		{
			return (String.IsNullOrEmpty(contact.DESCRIPTION) || contact.DESCRIPTION == "(null)")
				&& (String.IsNullOrEmpty(contact.STREET) || contact.STREET == "(null)")
				&& (string.IsNullOrEmpty(contact.CITY) || contact.CITY == "(null)");
		}







		/// <summary>
		/// Index 1 hides and disables the contact fields. The placeholder texts are set after
		/// BindingContext is cleared, so they are not bound to any contact.
		/// </summary>
		private void PickerLabelOrderDestination_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.pickerLabelOrderDestination.SelectedIndex == 1)
			{
				ShoppingCartHelper.IsLabelOrderForCustomer = false;

				this.BindingContext = null;
				// The -1 selection also raises PickerContact_SelectedIndexChanged, which returns
				// early for -1.
				this.pickerContact.SelectedIndex = -1;
				this.pickerContact.IsEnabled = false;
				this.btnAddContact.IsEnabled = false;
				this.txtLabelDescription.IsEnabled = false;
				this.txtLabelStrasse.IsEnabled = false;
				this.txtLabelPlz.IsEnabled = false;
				this.txtLabelOrt.IsEnabled = false;
				this.pickerCountry.IsEnabled = false;
                this.pickerContact.IsVisible = false;
                this.btnAddContact.IsVisible = false;
                this.lblLabelOrderContact.IsVisible = false;

                this.lblLabelDescription.IsVisible = false;
                this.lblLabelStrasse.IsVisible = false;
                this.lblLabelPlz.IsVisible = false;
                this.lblLabelOrt.IsVisible = false;
                this.lblLabelLand.IsVisible = false;
                this.pickerCountry.IsVisible = false;

                this.txtLabelDescription.IsVisible = false;
                this.txtLabelStrasse.IsVisible = false;
                this.txtLabelPlz.IsVisible = false;
                this.txtLabelOrt.IsVisible = false;
                this.pickerCountry.IsVisible = false;

                this.txtLabelDescription.Text = "AUßENDIENST";
				this.txtLabelStrasse.Text = "AUßENDIENST";
				this.txtLabelPlz.Text = "AUßENDIENST";
				this.txtLabelOrt.Text = "AUßENDIENST";
			}
			else
			{
				// This branch runs for index 0 and for -1.
				ShoppingCartHelper.IsLabelOrderForCustomer = true;

				if (this.pickerLabelOrderDestination.SelectedIndex == -1)
				{
					this.BindingContext = null;
					this.pickerContact.SelectedIndex = -1;
				}

				this.pickerContact.IsEnabled = true;
				this.btnAddContact.IsEnabled = true;
				this.txtLabelDescription.IsEnabled = true;
				this.txtLabelStrasse.IsEnabled = true;
				this.txtLabelPlz.IsEnabled = true;
				this.txtLabelOrt.IsEnabled = true;
				this.pickerCountry.IsEnabled = true;

                this.pickerContact.IsVisible = true;
                this.btnAddContact.IsVisible = true;

                this.txtLabelDescription.IsVisible = true;
                this.txtLabelStrasse.IsVisible = true;
                this.txtLabelPlz.IsVisible = true;
                this.txtLabelOrt.IsVisible = true;
                this.pickerCountry.IsVisible = true;
                this.lblLabelOrderContact.IsVisible = true;

                this.lblLabelDescription.IsVisible = true;
                this.lblLabelPlz.IsVisible = true;
                this.lblLabelStrasse.IsVisible = true;
                this.lblLabelOrt.IsVisible = true;
                this.lblLabelLand.IsVisible = true;
                this.pickerCountry.IsVisible = true;

                this.txtLabelDescription.Text = string.Empty;
				this.txtLabelStrasse.Text = string.Empty;
				this.txtLabelPlz.Text = string.Empty;
				this.txtLabelOrt.Text = string.Empty;
				// The -1 makes PickerCountry_SelectedIndexChanged return early, so the contact's
				// COUNTRY is kept.
				this.pickerCountry.SelectedIndex = -1;

				// This rebinds the contact bound before and, where the picker shows it, selects it
				// again with its country, after the fields were just cleared.
				if (this.pickerLabelOrderDestination.SelectedIndex == 0)
				{
					this.BindingContext = this.contactForBinding;
					int contactIndex = this.contacts.IndexOf(this.contactForBinding);
					this.pickerContact.SelectedIndex = contactIndex < this.pickerContact.Items.Count ? contactIndex : -1;
					// Called directly because reselecting an unchanged index raises no event; the
					// call re-syncs the country picker and label colours.
					this.PickerContact_SelectedIndexChanged(sender, e);
				}
			}
		}

		private void PickerContact_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both the -1 resets made elsewhere and a missing list entry end here without changing
			// the binding.
			if (this.pickerContact.SelectedIndex == -1 || this.contacts[this.pickerContact.SelectedIndex] == null)
			{
				return;
			}

			this.contactForBinding = this.contacts[this.pickerContact.SelectedIndex];

			// XamarinBug: Ohne reset von BindingContext wird die UI nicht aktualisiert, obwohl in der debugger das BindingsContext nach änderung korrekt ist
			this.BindingContext = this.contactForBinding;

			if (!string.IsNullOrEmpty(this.contactForBinding.COUNTRY))
			{
				// The stored COUNTRY, in German or in any other language, is selected by its region
				// in the current UI language. If nothing matches, the previous picker selection
				// stays.
				var regionID = MasterDataDb.CountryTranslations.FirstOrDefault(CT => CT.Shortname == this.contactForBinding.COUNTRY)?.CountryRegionID;
				var cou = MasterDataDb.CountryTranslations
									  .Where(CT => CT.CountryRegionID == regionID
									  		 && CT.LanguageID == currentLanguageID)
									  .FirstOrDefault();
			    if (cou != null)
				{
					this.pickerCountry.SelectedItem = cou;
				}
			}

			// Called for its side effect of colouring labels of missing fields; the result is not
			// used.
			MandatoryFieldsFilled();
		}

		private void PickerCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// contactForBinding is null while Initialize sets the first country and after an
			// external-sales reset, so no contact is written then.
			if (this.pickerCountry.SelectedIndex == -1 || this.pickerCountry.SelectedItem == null || this.contactForBinding == null)
			{
				return;
			}

			var selectedCountry = (CountryTranslation)this.pickerCountry.SelectedItem;

			if (selectedCountry == null || string.IsNullOrEmpty(selectedCountry.Shortname))
			{
				return;
			}

			// The picker shows names in the current language, so COUNTRY holds that language's
			// Shortname until FinishContactEditing converts it to German.
			this.contactForBinding.COUNTRY = selectedCountry.Shortname;
		}

		protected void FinishContactEditing(object sender, EventArgs e)
		{
			if (!this.MandatoryFieldsFilled())
			{
				DependencyService.Get<IDialog>().ShowToast(AppResources.PlsFillMandatoryFields, 2000);
				return;
			}

			if (this.contactForBinding == null)
			{
				// next has been clicked
				this.contactForBinding = new ContactsModel()
				{
					BUSI_PARTNER = ShoppingCartHelper.Order.Kundennummer,
					DESCRIPTION = txtLabelDescription.Text,
					CITY = txtLabelOrt.Text,
					ZIP_CODE = txtLabelPlz.Text,
					STREET = txtLabelStrasse.Text,
					PRIMARY_CONTACT = 0,
					ROLES = "Labels"
				};
			}

			ShoppingCartHelper.Order.labelContact = contactForBinding;
            // With no country selected, the cast gives null and GetCountryShortnameInGerman
            // returns null, so COUNTRY is cleared.
            ShoppingCartHelper.Order.labelContact.COUNTRY = this.GetCountryShortnameInGerman((CountryTranslation)this.pickerCountry.SelectedItem);

            if (this.pickerLabelOrderDestination.SelectedIndex == 1)
			{
				// Clearing LabelLocationId makes the next Initialize take the branch that appends
				// a location-only entry.
				ShoppingCartHelper.Order.LabelLocationId = string.Empty;
				ShoppingCartHelper.IsLabelOrderForCustomer = false;
			}
			else
			{
				ShoppingCartHelper.IsLabelOrderForCustomer = true;
				this.contactForBinding.PRIMARY_CONTACT = 0;
			}

			this.Navigation.PushAsync(new ArticleSearchPageVALVAFEN());
		}

		/// <summary>
		/// Only destination 0 checks the fields. External sales (1) always passes, while -1 fails
		/// and also clears the binding.
		/// </summary>
		private bool MandatoryFieldsFilled()
		{
			// Reset first so that labels marked red by an earlier failed check do not stay red.
			this.ResetTextColor();

			var success = true;
			if (this.pickerLabelOrderDestination.SelectedIndex == -1)
			{
				this.BindingContext = null;
				this.lblLabelOrderDestination.TextColor = Color.Red;
				success = false;
			}
			else if (this.pickerLabelOrderDestination.SelectedIndex == 0)
			{
				// check wenn Kunde gewählt ist
				if (string.IsNullOrEmpty(this.txtLabelDescription.Text) || this.txtLabelDescription.Text == "(null)")
				{
					this.lblLabelDescription.TextColor = Color.Red;
					success = false;
				}

				if (string.IsNullOrEmpty(this.txtLabelPlz.Text) || this.txtLabelPlz.Text == "(null)")
				{
					this.lblLabelPlz.TextColor = Color.Red;
					success = false;
				}

				if (string.IsNullOrEmpty(this.txtLabelStrasse.Text) || this.txtLabelStrasse.Text == "(null)")
				{
					this.lblLabelStrasse.TextColor = Color.Red;
					success = false;
				}

				if (string.IsNullOrEmpty(this.txtLabelOrt.Text) || this.txtLabelOrt.Text == "(null)")
				{
					this.lblLabelOrt.TextColor = Color.Red;
					success = false;
				}

				if (this.pickerCountry.SelectedIndex == -1)
				{
					this.lblLabelLand.TextColor = Color.Red;
					success = false;
				}
			}

			return success;
		}

		private void ResetTextColor()
		{
			this.lblLabelOrderDestination.TextColor = Color.Black;
			this.lblLabelDescription.TextColor = Color.Black;
			this.lblLabelPlz.TextColor = Color.Black;
			this.lblLabelStrasse.TextColor = Color.Black;
			this.lblLabelOrt.TextColor = Color.Black;
			this.lblLabelLand.TextColor = Color.Black;
		}

		private void btnAddContact_Clicked(object sender, EventArgs e)
		{
			// A new contact may be started only after the current one has data; otherwise the user
			// is asked to fill the fields.
			if (this.contactForBinding == null || this.IsContactEmpty(this.contactForBinding))
			{
				DependencyService.Get<IDialog>().ShowToast(AppResources.PlsFillMandatoryFields, 2000);
				return;
			}
			this.BindingContext = null;
			// The new contact is not added to contacts or the picker; if nothing replaces it
			// first, FinishContactEditing stores it as the order's labelContact.
			this.contactForBinding = new ContactsModel()
			{
				BUSI_PARTNER = ShoppingCartHelper.Order.Kundennummer,
				ROLES = "Labels"
			};

			// Deselecting raises PickerContact_SelectedIndexChanged, which returns early at -1, so
			// the new contact is not replaced.
			this.pickerContact.SelectedIndex = -1;
			this.BindingContext = this.contactForBinding;
			this.txtLabelDescription.Text = string.Empty;
			this.txtLabelPlz.Text = string.Empty;
			this.txtLabelStrasse.Text = string.Empty;
			this.txtLabelOrt.Text = string.Empty;
			this.pickerCountry.SelectedIndex = -1;

			this.ResetTextColor();
		}
	}
}
