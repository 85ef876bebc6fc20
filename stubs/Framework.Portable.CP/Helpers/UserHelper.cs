// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the kinds of user
// names. Customers log in with their number; field sales with a directory account
// (valvafen\name, taldevan\name) or an e-mail address.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Framework.Portable.CP.Helpers
{
    public static class UserHelper
    {
        public enum UsernameTypes
        {
            Number,
            AD,
            Email_VALVAFEN,
            Email_BRIVETO
        }

        public static bool CheckUsernameType(UsernameTypes usernameType, string userName)
        {
            switch (usernameType)
            {
                case UsernameTypes.Number:
                    return Regex.IsMatch(userName, @"^\d+$");
                case UsernameTypes.AD:
                    return Regex.IsMatch(userName, @"^(valvafen|taldevan)\\[^\\\s@]+$", RegexOptions.IgnoreCase);
                case UsernameTypes.Email_BRIVETO:
                    return Regex.IsMatch(userName, @"^[^@\s\\]+@briveto(\.[^@\s.]+)+$", RegexOptions.IgnoreCase);
                default:
                    return Regex.IsMatch(userName, @"^[^@\s\\]+@[^@\s]+\.[^@\s.]+$")
                        && !CheckUsernameType(UsernameTypes.Email_BRIVETO, userName);
            }
        }

        public static UsernameTypes GetUsernameType(string userName)
        {
            foreach (var usernameType in Enum.GetValues(typeof(UsernameTypes)).Cast<UsernameTypes>())
            {
                if (CheckUsernameType(usernameType, userName))
                    return usernameType;
            }
            throw new ArgumentException("Unknown kind of user name: " + userName);
        }
    }
}
