/*
 * Plain holder for a database's type, name and version strings.
 */
using System;

namespace prilaZa.Contract
{
    public class DBInfo
    {
        public string DBType {get; set;}

        public string DBName { get; set; }

        public string Version { get; set; }
    }
}
