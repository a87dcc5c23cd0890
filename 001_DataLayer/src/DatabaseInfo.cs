/*
 * Plain key and value pair of strings with no logic or validation.
 */
namespace DataLayer { 
    public class DatabaseInfo
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
