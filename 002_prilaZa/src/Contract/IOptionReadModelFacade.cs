using System.Collections.Generic;

namespace prilaZa.Contract
{
    /* This is the interface the applications use to read and write their settings */
    public interface IOptionReadModelFacade
    {
        /// <summary>
        /// Options are grouped by app name and found within it by key.
        /// </summary>
        IEnumerable<Option> GetOptions(string app);
        /// <summary>
        /// defaultValue is returned when the key is not stored.
        /// </summary>
        string GetOption(string app, string key, string defaultValue);

        void SetOption(string app, string key, string value);
    }
}
