// Stand-in for the BRIVETO365 back end (ASP.NET Core minimal API): the web service that the app's
// WebserviceHelper and DatabaseHelper call. It serves its seed data (seed.json beside it) and keeps
// what it is sent in memory. Sign-in is a plain stand-in: passwords from the seed, TOTP two-factor.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Models.BRIVETO365;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using OtpNet;
using QRCoder;
using SQLite;

namespace BRIVETO365
{
    public class SeedUser
    {
        public string upn { get; set; }
        public string password { get; set; }
        public bool mustChangePassword { get; set; }
        public bool twoFactorRequired { get; set; }
        public string twoFactorKey { get; set; }
        public string pendingTwoFactorKey { get; set; }
    }

    public class SeedPrice
    {
        public string customer { get; set; }
        public string art_no { get; set; }
        public decimal price { get; set; }
    }

    public class Seed
    {
        public List<string> descriptions { get; set; }
        public List<SeedUser> users { get; set; }
        public List<bpartners> customers { get; set; }
        public List<ContactsModel> contacts { get; set; }
        public List<Article> articles { get; set; }
        public List<SeedPrice> prices { get; set; }
        public List<OrderType> orderTypes { get; set; }
        public List<Deliverytype> deliveryTypes { get; set; }
        public List<CountryTranslation> countryTranslations { get; set; }
    }

    public record SentOrder(string Channel, OrderModel Order);

    public class BackEnd
    {
        readonly Seed seed;
        readonly ConcurrentDictionary<string, bool> tokens = new();
        readonly ConcurrentDictionary<string, PartyLocationPostalAddressPostModel> postalAddresses = new();
        int nextLocationId;

        public ConcurrentQueue<SentOrder> SentOrders { get; } = new();

        public BackEnd(Seed seed)
        {
            this.seed = seed;
            foreach (var contact in seed.contacts.Where(c => !string.IsNullOrEmpty(c.LOCATIONID)))
                postalAddresses[contact.LOCATIONID] = contact.ToPostalAddressPostModel;
        }

        public static Seed LoadSeed() => JsonSerializer.Deserialize<Seed>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

        public static int Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BRIVETO365_URL") ?? "http://127.0.0.1:5080";
            Create(url, new BackEnd(LoadSeed())).Run();
            return 0;
        }

        /// <summary>The service bound to the given address (port 0 picks a free one).</summary>
        public static WebApplication Create(string url, BackEnd backEnd)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            backEnd.Map(app);
            return app;
        }

        SeedUser FindUser(string upn) => seed.users.FirstOrDefault(u => string.Equals(u.upn, upn, StringComparison.OrdinalIgnoreCase));

        bool Authorized(HttpRequest request)
        {
            var header = request.Headers.Authorization.ToString();
            return header.StartsWith("Bearer ") && tokens.ContainsKey(header.Substring(7));
        }

        static bool CodeFits(string key, string code) =>
            key != null && !string.IsNullOrEmpty(code)
            && new Totp(Base32Encoding.ToBytes(key)).VerifyTotp(code.Trim(), out _, VerificationWindow.RfcSpecifiedNetworkDelay);

        static AuthLoginResponse Refused(TwoFactorSettings settings = null) =>
            new AuthLoginResponse { Success = false, twoFactorSettings = settings ?? new TwoFactorSettings() };

        AuthLoginResponse Login(AuthLoginRequest request)
        {
            var user = FindUser(request.UPN);
            if (user == null || user.password != request.Password)
                return Refused();
            if (user.mustChangePassword)
            {
                var response = Refused();
                response.PasswordHasToBeChanged = true;
                return response;
            }
            if (user.twoFactorRequired && user.twoFactorKey == null)
            {
                user.pendingTwoFactorKey ??= Base32Encoding.ToString(KeyGeneration.GenerateRandomKey(20));
                var otpauth = $"otpauth://totp/BRIVETO365:{Uri.EscapeDataString(user.upn)}?secret={user.pendingTwoFactorKey}&issuer=BRIVETO365";
                var png = new PngByteQRCode(new QRCodeGenerator().CreateQrCode(otpauth, QRCodeGenerator.ECCLevel.Q)).GetGraphic(5);
                return Refused(new TwoFactorSettings
                {
                    NeedsToEnableTwoFactorCode = true,
                    TwoFactorQRCodeURL = "data:image/png;base64," + Convert.ToBase64String(png),
                    TwoFactorCode = user.pendingTwoFactorKey
                });
            }
            if (user.twoFactorKey != null && !CodeFits(user.twoFactorKey, request.TwoFactorCode))
                return Refused(new TwoFactorSettings { MissingTwoFactorCode = true });

            var token = Guid.NewGuid().ToString("N");
            tokens[token] = true;
            return new AuthLoginResponse { Success = true, Token = token, twoFactorSettings = new TwoFactorSettings() };
        }

        AuthLoginResponse ActivateTwoFactor(AuthLoginRequest request)
        {
            var user = FindUser(request.UPN);
            if (user == null || user.password != request.Password || user.pendingTwoFactorKey == null)
                return Refused();
            if (!CodeFits(user.pendingTwoFactorKey, request.TwoFactorCode))
                return Refused(new TwoFactorSettings { MissingTwoFactorCode = true });
            user.twoFactorKey = user.pendingTwoFactorKey;
            user.pendingTwoFactorKey = null;
            // From now on every login asks for a code.
            return new AuthLoginResponse { Success = true, twoFactorSettings = new TwoFactorSettings { MissingTwoFactorCode = true } };
        }

        AuthLoginResponse ChangePassword(AuthChangePWRequest request)
        {
            var user = FindUser(request.Username);
            if (user == null || user.password != request.Password || string.IsNullOrEmpty(request.NewPassword))
                return Refused();
            user.password = request.NewPassword;
            user.mustChangePassword = false;
            return new AuthLoginResponse { Success = true, twoFactorSettings = new TwoFactorSettings() };
        }

        PriceReturnModel Price(OrderModel order)
        {
            var result = new PriceReturnModel();
            foreach (var position in order.OrderPositions)
            {
                var price = seed.prices.FirstOrDefault(p => p.customer == order.Kundennummer && p.art_no == position.ArtNo);
                if (price == null)
                    result.ArticlesWithoutPrice.Add(position.ArtNo);
                else
                    result.Price += price.price * position.Menge;
            }
            return result;
        }

        PartyLocationPostalAddressV2 SavePostalAddress(PartyLocationPostalAddressPostModel address)
        {
            if (string.IsNullOrEmpty(address.locationId) || !postalAddresses.ContainsKey(address.locationId))
                address.locationId = "LOC-N" + System.Threading.Interlocked.Increment(ref nextLocationId);
            postalAddresses[address.locationId] = address;
            return new PartyLocationPostalAddressV2 { locationId = address.locationId };
        }

        /// <summary>Writes Database.sqlite from the seed with the app's own model classes.</summary>
        public static void WriteMasterDatabase(string dbPath, Seed seed)
        {
            using var db = new SQLiteConnection(dbPath, true);
            db.CreateTable<Article>();
            db.CreateTable<bpartners>();
            db.CreateTable<ContactsModel>();
            db.CreateTable<OrderType>();
            db.CreateTable<Deliverytype>();
            db.CreateTable<CountryTranslation>();
            db.InsertAll(seed.articles);
            db.InsertAll(seed.customers);
            db.InsertAll(seed.contacts);
            db.InsertAll(seed.orderTypes);
            db.InsertAll(seed.deliveryTypes);
            db.InsertAll(seed.countryTranslations);
        }

        byte[] MasterDatabaseZip()
        {
            var dbPath = Path.Combine(Path.GetTempPath(), "BRIVETO365-" + Guid.NewGuid().ToString("N") + ".sqlite");
            try
            {
                WriteMasterDatabase(dbPath, seed);
                using var zipped = new MemoryStream();
                using (var zip = new ZipArchive(zipped, ZipArchiveMode.Create, true))
                    zip.CreateEntryFromFile(dbPath, "Database.sqlite");
                return zipped.ToArray();
            }
            finally
            {
                File.Delete(dbPath);
            }
        }

        void Map(WebApplication app)
        {
            app.MapGet("/auth/twofactor", (string upn) => FindUser(upn)?.twoFactorKey != null);
            app.MapPost("/auth/login", (AuthLoginRequest request) => Login(request));
            app.MapPost("/auth/twofactor/activate", (AuthLoginRequest request) => ActivateTwoFactor(request));
            app.MapPost("/auth/password", (AuthChangePWRequest request) => ChangePassword(request));
            app.MapGet("/customers/{customerNo}", (string customerNo) =>
                seed.customers.FirstOrDefault(c => c.busi_partner == customerNo) is bpartners customer ? Results.Ok(customer) : Results.NotFound());
            app.MapPost("/postaladdresses", (PartyLocationPostalAddressPostModel address) => SavePostalAddress(address));
            app.MapPost("/orders/price", (HttpRequest http, OrderModel order) =>
                Authorized(http) ? Results.Ok(Price(order)) : Results.Unauthorized());
            app.MapPost("/orders/{channel}", (HttpRequest http, string channel, OrderModel order) =>
            {
                if (!Authorized(http))
                    return Results.Unauthorized();
                SentOrders.Enqueue(new SentOrder(channel, order));
                Console.WriteLine($"order {channel}: {order.ID} customer {order.Kundennummer} type {order.Auftragsart} positions {order.OrderPositions.Count}");
                return Results.Ok(true);
            });
            app.MapGet("/masterdata", (string description, HttpResponse response) =>
            {
                if (!seed.descriptions.Contains(description))
                    return Results.NotFound();
                response.Headers["X-Database-Built"] = DateTimeOffset.Now.ToString("o");
                return Results.File(MasterDatabaseZip(), "application/zip", "masterDataBase.zip");
            });
        }
    }
}
