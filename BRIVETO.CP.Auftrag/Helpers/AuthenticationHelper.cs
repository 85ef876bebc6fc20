/*
 * Verifies and stores user passwords and PINs as salted derived keys in the local database, and
 * handles password changes against the web service. GetKeyAndSalt is the shared step: the same
 * text with the same salt yields the same 16-byte key, so the checks reload the stored salt,
 * derive again and compare byte by byte with the stored key. AddOrChangePin and DeletePIN change
 * the UserModel loaded by user name and save it back under its UserName. ChangePassword validates
 * locally, calls the change service and, when no token comes back, logs in with the new password
 * to get one.
 */
using System;
using System.Collections.Generic;

using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Util;
using PCLCrypto;
using System.Linq;
using Framework.Portable.CP.Models.BRIVETO365;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.DataBase;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public class AuthenticationHelper
    {
        #region --- Fields ---
        /// <summary>
        /// Used by the credential and PIN methods; the static constructor creates it before first
        /// use.
        /// </summary>
        static LocalDataDb db;
        /// <summary>
        /// Iteration count for key derivation; stored keys match only when derived with the same
        /// count, so changing it makes every existing password and PIN check fail.
        /// </summary>
        static int iterations = 5329;
        #endregion

        #region --- Constructors ---

        static AuthenticationHelper()
        {
            db = new LocalDataDb();
        }

        #endregion

        #region --- Authentication Methods --- 

        /// <summary>
        /// Any exception while loading or comparing, such as one from a missing user, returns
        /// false, so a caller can't tell an unknown user from a wrong password.
        /// </summary>
        public static bool CheckCredentials(string userName, string password)
        {
            try
            {
                UserModel userModel;

                userModel = db.LoadModel<UserModel>(userName);

                var keyAndSalt = GetKeyAndSalt(password, userModel.KeySalt);

                if (keyAndSalt[0].SequenceEqual(userModel.Key))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // user not found
                return false;
            }

        }

        /// <summary>
        /// When the PIN was removed, PinSalt and Pin are null: a fresh salt is derived and
        /// SequenceEqual throws on the null Pin, which ends as false.
        /// </summary>
        public static bool CheckPIN(string userName, string pin)
        {
            try
            {
                UserModel userModel = db.LoadModel<UserModel>(userName);

                var keyAndSalt = GetKeyAndSalt(pin, userModel.PinSalt);

                if (keyAndSalt[0].SequenceEqual(userModel.Pin))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // user not found
                return false;
            }
        }

        /// <summary>
        /// Passing no pinSalt makes GetKeyAndSalt pick a new random salt, which is stored beside
        /// the key; disabling clears both, so CheckPIN then fails for this user.
        /// </summary>
        public static void AddOrChangePin(string pin, string userName, bool enablePinAuth, byte[] pinSalt = null)
        {
            try
            {
                UserModel userModel = db.LoadModel<UserModel>(userName);

                userModel.PinEnabled = enablePinAuth;

                if (enablePinAuth)
                {
                    var saltAndKey = GetKeyAndSalt(pin, pinSalt);

                    // Index 0 is the key and index 1 the salt, whatever the variable name
                    // suggests.
                    userModel.Pin = saltAndKey[0];
                    userModel.PinSalt = saltAndKey[1];
                }
                else
                {
                    userModel.Pin = null;
                    userModel.PinSalt = null;
                }

                db.SaveModel(userModel.UserName, userModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null without calling the service when a field is missing or blank, the new
        /// password equals the old one, or it is shorter than 6 characters.
        /// </summary>
        public static AuthLoginResponse ChangePassword(AuthChangePWRequest authChangeRequest)
        {
            try
            {
                if (authChangeRequest == null || 
                    string.IsNullOrWhiteSpace(authChangeRequest.Username) || 
                    string.IsNullOrWhiteSpace(authChangeRequest.Password) ||
                    string.IsNullOrWhiteSpace(authChangeRequest.NewPassword) || 
                    (authChangeRequest.NewPassword == authChangeRequest.Password) ||
                    authChangeRequest.NewPassword.Length < 6)
                {
                    return null;
                }

                var authChangeResponse = new WebserviceHelper().ChangePasswordCustomerWebService(authChangeRequest);
                // A successful change without a token is followed by a login with the new password
                // and an empty TwoFactorCode; if that login fails, the change response is still
                // returned, only without a token.
                if (authChangeResponse != null && authChangeResponse.Success && string.IsNullOrEmpty(authChangeResponse.Token))
                {
                    var authRequest = new AuthLoginRequest
                    {
                        UPN = authChangeRequest.Username,
                        Password = authChangeRequest.NewPassword,
                        TwoFactorCode = string.Empty
                    };

                    var authLoginResponse = new WebserviceHelper().AuthenticateCustomerWebService(authRequest);
                    if (authLoginResponse != null && authLoginResponse.Success)
                    {
                        authChangeResponse.Token = authLoginResponse.Token;
                    }
                }

                return authChangeResponse;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the check methods, this one lets exceptions from LoadModel or SaveModel propagate
        /// and returns false only for a null model.
        /// </summary>
        public static bool DeletePIN(string userName)
        {
            UserModel userModel;

            userModel = db.LoadModel<UserModel>(userName);

            if (userModel == null)
                return false;

            userModel.Pin = null;
            userModel.PinSalt = null;
            userModel.PinEnabled = false;

            db.SaveModel(userModel.UserName, userModel);

            return true;
        }

        #endregion

        #region --- Checking Methods ---

        /// <summary>
        /// Any exception from the lookup is turned into null.
        /// </summary>
        public static bpartners CheckForCustomerData(string customerNo)
        {
            try
            {
                MasterDataDb db = new MasterDataDb();

                return db.GetCustomerByNumber(customerNo);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region --- Helper Methods ---

        /// <summary>
        /// Used to generate key and salt to store user's passwords or pin into database
        /// </summary>
        /// <param name="password"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        public static List<byte[]> GetKeyAndSalt(string password, byte[] salt = null)
        {
            // A Guid supplies 16 random bytes of salt when none is given; passing a stored salt
            // reproduces the stored key for the same text.
            salt = salt ?? Guid.NewGuid().ToByteArray();
            var keyLength = 16;
            var key = NetFxCrypto.DeriveBytes.GetBytes(password, salt, iterations, keyLength);

            return new List<byte[]> { key, salt };
        }

        #endregion
    }
}
