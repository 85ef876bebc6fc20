// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the master-data rows
// of the downloaded Database.sqlite and the small models around them.
using System;
using System.Collections.Generic;
using Framework.Portable.CP.Models.BRIVETO365;
using SQLite;

namespace Framework.Portable.CP.Models
{
    public class OrderType
    {
        [PrimaryKey]
        public int OrderType_ID { get; set; }
        public string Order_Desc_Language { get; set; }
        public int Order_MinMenge { get; set; }
        public int Order_VE { get; set; }
        public int Order_ArtUnique { get; set; }
        /// <summary>Comma-separated UserHelper.UsernameTypes that may use this order type.</summary>
        public string UserTypes { get; set; }
    }

    public class Deliverytype
    {
        [PrimaryKey]
        public int DeliveryType_ID { get; set; }
        public string DeliveryType_Desc_Language { get; set; }
    }

    public class bpartners
    {
        [PrimaryKey]
        public string busi_partner { get; set; }
        public string Name_1 { get; set; }
        public string Street { get; set; }
        public string Postal_Cd { get; set; }
        public string PostalCity { get; set; }
        public string AddressCountryRegionId { get; set; }
    }

    public class ContactsModel
    {
        [PrimaryKey, AutoIncrement]
        public int CONTACTID { get; set; }
        public string BUSI_PARTNER { get; set; }
        public string ROLES { get; set; }
        public string DESCRIPTION { get; set; }
        public string STREET { get; set; }
        public string ZIP_CODE { get; set; }
        public string CITY { get; set; }
        public string COUNTRY { get; set; }
        public string LOCATIONID { get; set; }
        public int? PRIMARY_CONTACT { get; set; }

        [Ignore]
        public PartyLocationPostalAddressPostModel ToPostalAddressPostModel => new PartyLocationPostalAddressPostModel
        {
            partyNumber = BUSI_PARTNER,
            locationId = LOCATIONID,
            description = DESCRIPTION,
            street = STREET,
            zipCode = ZIP_CODE,
            city = CITY,
            country = COUNTRY
        };
    }

    public class CountryTranslation
    {
        public string CountryRegionID { get; set; }
        public string LanguageID { get; set; }
        public string Shortname { get; set; }
    }

    public class PriceReturnModel
    {
        public decimal Price { get; set; }
        public List<string> ArticlesWithoutPrice { get; set; } = new List<string>();
    }

    /// <summary>The time and description of the last master-data download; one row, whose ID is the
    /// same for every instance.</summary>
    public class DbUpdatedModel
    {
        [PrimaryKey]
        public int ID { get; set; } = 1;
        public DateTime DataBaseLastUpdated { get; set; }
        public string DatabaseDescription { get; set; }
    }
}
