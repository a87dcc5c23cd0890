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
            string DBType = _context.Database.ProviderName;
            int fI= DBType.LastIndexOf('.');
            if(fI>= 0)
			{
                DBType = DBType.Substring(fI + 1);
            }

            DataLayer.DatabaseInfo updInfo = _context.DatabaseInfo.Where(di => di.Key == "UpdateIndex")
                .FirstOrDefault();
            if(updInfo==null)
			{
                updInfo = new DataLayer.DatabaseInfo() { Value = "unbekannt" };
            }

            return new DBInfo() { DBType = DBType, Version= updInfo.Value };
        }
    }
}
