/*
 * Event message with no data, signalling that editing has started.
 */
namespace prilaZa.Time.UI.Events
{
    public class EditingStarted {
        public EditingStarted() {
        }
    }
}
