// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the queries on the
// master data downloaded as Database.sqlite into GetAppPath(). Each call opens the file anew, so an
// instance made before a download reads the downloaded file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using SQLite;

namespace Framework.Portable.CP.DataBase
{
    public class MasterDataDb
    {
        const string FileName = "Database.sqlite";

        public static List<CountryTranslation> CountryTranslations { get; set; }

        T Read<T>(Func<SQLiteConnection, T> query)
        {
            using (var connection = new SQLiteConnection(Path.Combine(GlobalParameter.GetAppPath(), FileName), true))
            {
                return query(connection);
            }
        }

        static string Like(string term) => "%" + term + "%";

        public Article GetArticleByEAN(string ean)
        {
            return Read(c => c.Table<Article>().Where(a => a.ean_no_1 == ean).FirstOrDefault());
        }

        public Article GetArticleByNumber(string artNo)
        {
            return Read(c => c.Find<Article>(artNo));
        }

        public List<Article> GetArticlesBySearchTerm(string searchTerm, int limit)
        {
            return Read(c => c.Query<Article>(
                "SELECT * FROM Article WHERE art_no LIKE ? OR desc_1 LIKE ? OR desc_2 LIKE ? OR ean_no_1 LIKE ? ORDER BY art_no LIMIT ?",
                Like(searchTerm), Like(searchTerm), Like(searchTerm), Like(searchTerm), limit));
        }

        public bpartners GetCustomerByNumber(string customerNo)
        {
            return Read(c => c.Find<bpartners>(customerNo));
        }

        /// <summary>Null when no customer matches.</summary>
        public List<bpartners> GetCustomerBySearchPattern(string pattern, int limit)
        {
            var customers = Read(c => c.Query<bpartners>(
                "SELECT * FROM bpartners WHERE busi_partner LIKE ? OR Name_1 LIKE ? OR Street LIKE ? OR PostalCity LIKE ? ORDER BY busi_partner LIMIT ?",
                Like(pattern), Like(pattern), Like(pattern), Like(pattern), limit));
            return customers.Count == 0 ? null : customers;
        }

        public OrderType GetOrderTypeByID(int orderTypeId)
        {
            return Read(c => c.Find<OrderType>(orderTypeId));
        }

        public OrderType GetOrderTypeByText(string text)
        {
            return Read(c => c.Table<OrderType>().Where(o => o.Order_Desc_Language == text).FirstOrDefault());
        }

        public List<OrderType> GetOrderTypes(UserHelper.UsernameTypes usernameType)
        {
            return Read(c => c.Table<OrderType>().OrderBy(o => o.OrderType_ID).ToList())
                .Where(o => o.UserTypes.Split(',').Contains(usernameType.ToString()))
                .ToList();
        }

        public List<Deliverytype> GetDeliveryTypes()
        {
            return Read(c => c.Table<Deliverytype>().OrderBy(d => d.DeliveryType_ID).ToList());
        }

        public Deliverytype GetDeliveryTypeByID(int deliveryTypeId)
        {
            return Read(c => c.Find<Deliverytype>(deliveryTypeId));
        }

        public Deliverytype GetDeliveryTypeByText(string text)
        {
            return Read(c => c.Table<Deliverytype>().Where(d => d.DeliveryType_Desc_Language == text).FirstOrDefault());
        }

        /// <summary>Loads every translation into CountryTranslations, the German ones first.</summary>
        public void GetCountryTranslations()
        {
            CountryTranslations = Read(c => c.Query<CountryTranslation>(
                "SELECT * FROM CountryTranslation ORDER BY LanguageID <> 'de-DE', LanguageID, CountryRegionID"));
        }

        public List<ContactsModel> GetCustomerContactsLabel(string customerNo)
        {
            return Read(c => c.Table<ContactsModel>().Where(m => m.BUSI_PARTNER == customerNo && m.ROLES == "Labels").ToList());
        }

        public ContactsModel GetCustomerContactLabelByLocationID(string locationId)
        {
            return Read(c => c.Table<ContactsModel>().Where(m => m.LOCATIONID == locationId && m.ROLES == "Labels").FirstOrDefault());
        }

        public void SaveCustomer(bpartners customer)
        {
            Read(c => c.InsertOrReplace(customer));
        }

        public void SaveCustomerContact(ContactsModel contact)
        {
            Read(c => contact.CONTACTID == 0 ? c.Insert(contact) : c.InsertOrReplace(contact));
        }
    }
}
