// Stand-in for the maker's Framework.Portable.CP (not served by any registry): downloads the
// zipped master database from the BRIVETO365 back end and unpacks it under GetAppPath().
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Framework.Portable.CP.Shared;

namespace Framework.Portable.CP.Helpers
{
    public class DatabaseHelper
    {
        /// <summary>The time the back end built the database, or default(DateTime) when the service
        /// can't be reached or has no database of that description.</summary>
        public async Task<DateTime> DatabaseService(string token, string description, string zipFileName, string dbFileName)
        {
            try
            {
                using (var response = await WebserviceHelper.SendAsync(HttpMethod.Get,
                    "/masterdata?description=" + Uri.EscapeDataString(description), null, token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        return default(DateTime);

                    var appPath = GlobalParameter.GetAppPath();
                    var zipPath = Path.Combine(appPath, zipFileName);
                    File.WriteAllBytes(zipPath, await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                    using (var zip = ZipFile.OpenRead(zipPath))
                    {
                        zip.GetEntry(dbFileName).ExtractToFile(Path.Combine(appPath, dbFileName), true);
                    }
                    return DateTimeOffset.Parse(response.Headers.GetValues("X-Database-Built").First(), CultureInfo.InvariantCulture).LocalDateTime;
                }
            }
            catch (HttpRequestException)
            {
                return default(DateTime);
            }
            catch (TaskCanceledException)
            {
                return default(DateTime);
            }
        }
    }
}
