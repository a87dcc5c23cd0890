/*
 * Builds a DBInfo for the connected database: the provider name cut down to its last dot-separated
 * segment as the type, and the value of the "UpdateIndex" row in the DatabaseInfo table as the
 * version.
 */
using prilaZa.Contract;
using DataLayer;
using System;
using System.Linq;

namespace prilaZa.DataAccess
{
    public class DatabaseInfo : IDatabaseInfo
    {
        private readonly TimeCaptureContext _context;

        public DatabaseInfo(TimeCaptureContext context)
        {
            _context = context;
        }

        public DBInfo GetInfo()
        {
            string dbType = _context.Database.ProviderName;
            // LastIndexOf returns -1 when there is no dot, and then the whole name is kept. For
            // example, "A.B.C" becomes "C".
            int lastDotIndex= dbType.LastIndexOf('.');
            if(lastDotIndex>= 0)
			{
                dbType = dbType.Substring(lastDotIndex + 1);
            }

            DataLayer.DatabaseInfo updateIndex = _context.DatabaseInfo.Where(di => di.Key == "UpdateIndex")
                .FirstOrDefault();

            // When no "UpdateIndex" row exists, the version is the fixed text "unbekannt".
            return new DBInfo() { DBType = dbType, Version= updateIndex != null ? updateIndex.Value : "unbekannt" };
        }
    }
}
