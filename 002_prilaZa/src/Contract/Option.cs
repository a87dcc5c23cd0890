namespace prilaZa.Contract
{
    /* For every application like time tracking, project planning or basic configuration an 
     * app will be defined. The App contains a list of key value pairs. The application will
     * find it`s settings via the app name and the sub key name.
     */
    public class Option
    {
        public string App { get; }
        public string Key { get; }
        public string Value { get; }

        /// <summary>
        /// Values are set once here and have no setters, so an option never changes after creation.
        /// </summary>
        public Option(string app, string key, string value)
        {
            App = app;
            Key = key;
            Value = value;
        }
    }
}
