// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the request and
// response models of the BRIVETO365 web service.
namespace Framework.Portable.CP.Models.BRIVETO365
{
    public class AuthLoginRequest
    {
        public string UPN { get; set; }
        public string Password { get; set; }
        public string TwoFactorCode { get; set; }
    }

    public class AuthLoginResponse
    {
        public bool Success { get; set; }
        public string Token { get; set; }
        public bool PasswordHasToBeChanged { get; set; }
        public TwoFactorSettings twoFactorSettings { get; set; }
    }

    public class TwoFactorSettings
    {
        public bool NeedsToEnableTwoFactorCode { get; set; }
        public bool MissingTwoFactorCode { get; set; }
        /// <summary>A data URI of a QR code PNG of the otpauth URI.</summary>
        public string TwoFactorQRCodeURL { get; set; }
        /// <summary>The shared key, for typing it in by hand.</summary>
        public string TwoFactorCode { get; set; }
    }

    public class AuthChangePWRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string NewPassword { get; set; }
    }

    public class PartyLocationPostalAddressPostModel
    {
        public string partyNumber { get; set; }
        public string locationId { get; set; }
        public string description { get; set; }
        public string street { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
    }

    public class PartyLocationPostalAddressV2
    {
        public string locationId { get; set; }
    }
}
