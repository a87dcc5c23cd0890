/*
 * Event message carrying a new data source as an untyped object.
 */
namespace prilaZa.Time.UI.Events
{
    public class DataSourceChanged
    {
        public DataSourceChanged(object dataSource) { DataSource = dataSource; }
        public object DataSource { get; }
    }
}
