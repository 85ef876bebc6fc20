/*
 * Holds one stored SQLite user row: the key, PIN and Guid are each kept as a byte array beside its
 * own salt, together with the login token and last login time.
 */
using System;
using SQLite;

namespace BRIVETO.CP.Auftrag.Util
{
    public class UserModel
    {
        /// <summary>
        /// As primary key, the user name identifies a row, so the table holds at most one row per
        /// user name.
        /// </summary>
        [PrimaryKey]
        public string UserName { get; set; }

        public byte[] KeySalt { get; set; }
        public byte[] Key { get; set; }

        public bool PinEnabled { get; set; }

        public byte[] Pin { get; set; }

        public byte[] PinSalt { get; set; }
        public byte[] Guid { get; set; }
        public byte[] GuidSalt { get; set; }


        // Token from authorization
        public string AuthLoginResponseToken { get; set; }


        public DateTime LastLogin { get; set; }

        public UserModel()
        {
        }
    }
}
