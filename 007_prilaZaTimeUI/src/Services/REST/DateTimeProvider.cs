/*
 * Supplies the JWT library with the current local time, carrying the machine's local UTC offset.
 */
using System;

using JWT;


namespace prilaZa.Time.UI.Services.REST
{
    public class DateTimeProvider : IDateTimeProvider
    {
        #region Implementation of IDateTimeProvider

        public DateTimeOffset GetNow()
        {
            return new DateTimeOffset(DateTime.Now);
        }

        #endregion
    }
}
