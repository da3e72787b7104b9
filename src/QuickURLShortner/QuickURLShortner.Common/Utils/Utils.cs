/*
 * Keeps short-id to full-URL pairs in one SQLite table reached through the QuickURLShortner
 * connection string. Each lookup and insert goes through Query, which opens a new connection per
 * call and creates the table if missing, so no setup step is needed.
 */
using System;
using System.Configuration;
using Mono.Data.Sqlite;
using QuickURLShortner.Common.Models;

namespace QuickURLShortner.Common.Utils
{
    public static class Utils
    {
        private static object Query(string sql, params object[] values)
        {
            using (var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["QuickURLShortner"].ConnectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "CREATE TABLE IF NOT EXISTS Urls (ShortenedUrl TEXT PRIMARY KEY, RealUrl TEXT, CreateDate TEXT, CreatedBy TEXT); " + sql;
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        public static string UniqueShortUrl()
        {
            string shortId;
            do
                shortId = Guid.NewGuid().ToString("N").Substring(0, 6);
            while (Query("SELECT 1 FROM Urls WHERE ShortenedUrl = @0", shortId) != null);
            return shortId;
        }

        public static void AddUrlToDatabase(Container container)
        {
            // Values follow the table's column order; a duplicate short id violates the primary
            // key.
            Query("INSERT INTO Urls VALUES (@0, @1, @2, @3)", container.ShortenedUrl, container.RealUrl, container.CreateDate, container.CreatedBy);
        }

        public static Container RetrieveUrlFromDatabase(string shortId)
        {
            var realUrl = Query("SELECT RealUrl FROM Urls WHERE ShortenedUrl = @0", shortId);
            // No row means an unknown id, reported by exception.
            if (realUrl == null)
                throw new ArgumentException("Unknown short URL: " + shortId);
            return new Container { RealUrl = (string)realUrl, ShortenedUrl = shortId };
        }

        public static string IsURLExists(string realUrl)
        {
            return (string)Query("SELECT ShortenedUrl FROM Urls WHERE RealUrl = @0", realUrl);
        }

        public static ShortenedUrl PublicShortUrl(string shortId)
        {
            return new ShortenedUrl { FirstPart = ConfigurationManager.AppSettings["DomainName"], SecondPart = shortId };
        }

        public static string InternalShortUrl(string publicShortUrl)
        {
            return publicShortUrl.Substring(publicShortUrl.LastIndexOf('/') + 1);
        }
    }
}
