/*
 * Page that runs a database update check when it is constructed, then pops itself off the
 * navigation stack once the check completes.
 */
using BRIVETO.CP.Auftrag.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
	[XamlCompilation(XamlCompilationOptions.Skip)]
	public partial class UpdateDatabasePage : ContentPage
	{
		private bool voluntaryUpdate;

		/// <summary>
		/// The parameterless form treats the update as voluntary.
		/// </summary>
		public UpdateDatabasePage() : this(true)
		{
			
		}
		public UpdateDatabasePage(bool voluntaryUpdate)
		{
			InitializeComponent();
			this.voluntaryUpdate = voluntaryUpdate;
			this.Initialize();
		}
		protected async void Initialize()
		{
			UpdateDatabaseHelper updateDatabaseHelper = new UpdateDatabaseHelper(voluntaryUpdate);
			await updateDatabaseHelper.CheckDbLastUpdated(false);
			// Runs only after the awaited check finishes, so the page stays shown during the
			// update.
			await this.Navigation.PopAsync();
		}
	}
}
