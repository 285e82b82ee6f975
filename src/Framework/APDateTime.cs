/*
 * Wraps a DateTime and exposes its date part with the time of day set to midnight.
 */
using System;

namespace Obdalin.Framework
{
    public class APDateTime
    {
        readonly DateTime _time;

        public APDateTime(DateTime time)
        {
            _time = time;
        }

        public DateTime DateYmd
        {
            get { return _time.Date; }
        }
    }
}
