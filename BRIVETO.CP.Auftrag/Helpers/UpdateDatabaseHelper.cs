/*
 * Decides whether the local master database needs a fresh download, asks the user to confirm, and
 * downloads it. CheckDbLastUpdated drives the flow: CheckIfDbHasToBeUpdated judges staleness, the
 * constructor's voluntaryUpdate flag picks which confirm dialog is shown, and UpdateDB performs
 * the download and records its time. The returned bool tells the caller whether it may proceed.
 */
using Acr.UserDialogs;
using BRIVETO.CP.Auftrag.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.ResourceFiles;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public class UpdateDatabaseHelper
    {
        private bool voluntaryUpdate;

        #region Constructor
        public UpdateDatabaseHelper(bool voluntaryUpdate = false)
        {
            this.voluntaryUpdate = voluntaryUpdate;
        }
        #endregion

        /// <summary>
        /// Returns true when no update is needed, or when the user declines an update that is not
        /// forced. It returns false when a stale database is declined with
        /// DisplayToastIfUserRejects set, or when the download fails. A voluntary update declined
        /// on a current database still returns true.
        /// </summary>
        public async Task<bool> CheckDbLastUpdated(bool DisplayToastIfUserRejects)
        {
            var dbHasToBeUpdated = CheckIfDbHasToBeUpdated();

            if (!voluntaryUpdate && !dbHasToBeUpdated)
                return true;

            var updateConfirmed = false;
            if (voluntaryUpdate)
                updateConfirmed = await DialogVoluntaryUpdate();
            else
                updateConfirmed = await DialogOutOfDate(DisplayToastIfUserRejects && dbHasToBeUpdated);

            if (!updateConfirmed)
                return !(DisplayToastIfUserRejects && dbHasToBeUpdated);
            return await UpdateDB();
        }

        #region private and protected

        #region Check Database
        /// <summary>
        /// Needs an update when the stored description is missing or differs (case ignored), when
        /// the last update time is missing or at least 5 days old, or when reading fails. A
        /// matching description updated 2 days ago needs none.
        /// </summary>
        private bool CheckIfDbHasToBeUpdated()
        {

            #region Check the database version
            try
            {
                var localDb = new LocalDataDb();
                var dbDescription = localDb.GetDbLastDescription();
                if (string.IsNullOrEmpty(dbDescription) || !dbDescription.Equals(GlobalParameter.DatabaseDescription, StringComparison.InvariantCultureIgnoreCase))
                    return true;
                var lastUpdated = localDb.GetDbLastUpdated();

                // Update take time. if DB last update is newer than 5 days and the descriptoin is correct do not update
                if (lastUpdated.HasValue && lastUpdated.Value > DateTime.Now.AddDays(-5)) return false;
            }
            catch (Exception)
            {
                return true;
            }

            #endregion

            return true;
        }
        #endregion

        #region Shows

        private async Task<bool> DialogVoluntaryUpdate()
        {
            if (
                !await
                DependencyService.Get<IDialog>()
                    .ShowConfirm(AppResources.UpdateDatabase, AppResources.Update, AppResources.Cancel))
                return false;
            return true;
        }

        /// <summary>
        /// On a first decline, the forced case shows a toast and returns false; otherwise a second,
        /// softer confirm gives the user another chance to accept.
        /// </summary>
        private async Task<bool> DialogOutOfDate(bool DisplayToastIfUserRejects)
        {
            if (
                !await
                DependencyService.Get<IDialog>()
                    .ShowConfirm(AppResources.DbOutOfDate, AppResources.Update, AppResources.Cancel))
            {
                if (DisplayToastIfUserRejects)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ErrorDBUpdateRequired, 2000);
                    return false;
                }
                if (
                !await
                DependencyService.Get<IDialog>()
                    .ShowConfirm(AppResources.MayWantToUpdateDb, AppResources.Update, AppResources.Cancel))
                    return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// DatabaseService returns a timestamp, and success means it lies within the last day; an
        /// older value, such as a default, counts as a failure. The using block closes the loading
        /// indicator on every return.
        /// </summary>
        protected async Task<bool> UpdateDB()
        {
            var localDb = new LocalDataDb();
            using (UserDialogs.Instance.Loading(AppResources.DownloadingDataBase))
            {

                var result = await new DatabaseHelper().DatabaseService(SettingsHelper.GetCurrentToken(),
                         GlobalParameter.DatabaseDescription,
                         "masterDataBase.zip",
                         "Database.sqlite");
                if (result > DateTime.Now.AddDays(-1))
                {
                    localDb.SetDbLastUpdated(result);
                    return true;
                }

                DependencyService.Get<IDialog>().ShowToast(AppResources.ErrorDbUpdate, 2000);
                return false;

            }

        }

        #endregion
    }
}
