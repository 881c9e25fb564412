/*
 * Holds a date and time as six separate integers, where zero in any field means "not set". A value
 * with all six at zero is an empty date, and that is what the default constructor and a null
 * DateTime produce. Three comparisons exist side by side. Equals and CompareTo need every field to
 * match exactly. WildCardCompareTo treats a zero field on either side as matching anything.
 * ToDateTime turns the value back into a DateTime and returns null for an empty date.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// VO - obiekt przechowywujacy date i godzine.
    /// </summary>
    [Serializable()]
    public class DateVO : ObjectVO
    {
        /// <summary>
        /// Rok daty lub godziny.
        /// </summary>
        private int year;

        /// <summary>
        /// Miesiac daty lub godziny.
        /// </summary>
        private int month;

        /// <summary>
        /// Dzien w dacie lub godzinie.
        /// </summary>
        private int day;

        /// <summary>
        /// Godzina.
        /// </summary>
        private int hour;

        private int minute;

        private int second;

        /// <summary>
        /// Rok daty lub godziny.
        /// </summary>
        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        /// <summary>
        /// Miesiac daty lub godziny.
        /// </summary>
        public int Month
        {
            get { return month; }
            set { month = value; }
        }

        /// <summary>
        /// Dzien w dacie lub godzinie.
        /// </summary>
        public int Day
        {
            get { return day; }
            set { day = value; }
        }

        public int Hour
        {
            get { return hour; }
            set { hour = value; }
        }

        public int Minute
        {
            get { return minute; }
            set { minute = value; }
        }

        public int Second
        {
            get { return second; }
            set { second = value; }
        }

        /// <summary>
        /// All six fields are zero, so the result is an empty date: IsEmpty is true and ToDateTime
        /// returns null.
        /// </summary>
        public DateVO()
        {
            Year = 0;
            Month = 0;
            Day = 0;
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        /// <summary>
        /// Hour, minute and second are set to zero, which WildCardCompareTo later reads as
        /// "unspecified", not as midnight.
        /// </summary>
        public DateVO(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public DateVO(int year, int month, int day, int hour, int minute, int second)
        {
            Year = year;
            Month = month;
            Day = day;
            Hour = hour;
            Minute = minute;
            Second = second;
        }

        /// <summary>
        /// A null argument gives the same all-zero empty date as the default constructor.
        /// Milliseconds and DateTime.Kind are not kept.
        /// </summary>
        public DateVO(DateTime? dateTime)
        {
            if (dateTime != null)
            {
                Year = dateTime.Value.Year;
                Month = dateTime.Value.Month;
                Day = dateTime.Value.Day;

                Hour = dateTime.Value.Hour;
                Minute = dateTime.Value.Minute;
                Second = dateTime.Value.Second;
            }
            else
            {
                Year   = 0;
                Month  = 0;
                Day    = 0;
             
                Hour   = 0;
                Minute = 0;
                Second = 0;
            }
        }

        /// <summary>
        /// Returns true when the values are equal or when either one equals the wildcard value. For
        /// example, (0, 7, 0) is true and (3, 7, 0) is false.
        /// </summary>
        private bool WildCardEqual(int a, int b, int wildCard)
        {
            if ((a == b) || ((a == wildCard) || (b == wildCard)))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Works like WildCardEqual but returns an ordering. It gives 0 on equality or a wildcard,
        /// and otherwise 1 or -1 from a plain integer comparison. The final throw can be reached
        /// only if a equals b, and the first test already handles that case.
        /// </summary>
        private int WildCardCompareTo(int a, int b, int wildCard)
        {
            if ((a == b) || ((a == wildCard) || (b == wildCard)))
                return 0;
            else
                if (a > b)
                    return 1;
                else
                    if (a < b)
                        return -1;
                    else
                        throw new Exception("Impossible");
        }


        /// <summary>
        /// Porównuje dwa obiekty
        /// </summary>
        public override bool Equals(object obj)
        {
            // Types must match exactly, so a subclass instance never equals a DateVO. Zero fields
            // are compared literally here, with no wildcard meaning.
            if (obj == null || GetType() != obj.GetType())
                return false;

            return ((DateVO)obj).Year == Year &&
                ((DateVO)obj).Month == Month &&
                ((DateVO)obj).Day == Day &&
                ((DateVO)obj).Hour == Hour &&
                ((DateVO)obj).Minute == Minute &&
                ((DateVO)obj).Second == Second;
        }


        /// <summary>
        /// Combines the same six fields that Equals compares, so equal dates hash alike. Each step
        /// is hash*31 plus the next field, in the order Year, Month, Day, Hour, Minute, Second. The
        /// unchecked block lets the value wrap on overflow instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = Year;
                hash = hash * 31 + Month;
                hash = hash * 31 + Day;
                hash = hash * 31 + Hour;
                hash = hash * 31 + Minute;
                hash = hash * 31 + Second;
                return hash;
            }
        }

        /// <summary>
        /// Throws ArgumentException for null or any non-DateVO argument. The fields are compared
        /// from Year down to Second, a zero on either side matches anything, and the first field
        /// that decides sets the result. Example: this has Year 0 and Month 3, obj has Year 7 and
        /// Month 5; the years match by wildcard, and 3 &lt; 5 gives -1.
        /// </summary>
        public int WildCardCompareTo(object obj)
        {
            if (!(obj is DateVO))
                throw new ArgumentException();

            DateVO objDate = ((DateVO)obj);

            int thisYear = Year;
            int objYear = ((DateVO)obj).Year;

            int thisMonth = Month;
            int objMonth = ((DateVO)obj).Month;

            int thisDay = Day;
            int objDay = ((DateVO)obj).Day;

            int thisHour = Hour;
            int objHour = ((DateVO)obj).Hour;

            int thisMinute = Minute;
            int objMinute = ((DateVO)obj).Minute;

            int thisSecond = Second;
            int objSecond = ((DateVO)obj).Second;

            // If every field matches under the wildcard rule, the dates are treated as equal
            // before any ordering is attempted.
            if ((WildCardEqual(thisYear, objYear, 0)) &&
                (WildCardEqual(thisMonth, objMonth, 0)) &&
                (WildCardEqual(thisDay, objDay, 0)) &&
                (WildCardEqual(thisHour, objHour, 0)) &&
                (WildCardEqual(thisMinute, objMinute, 0)) &&
                (WildCardEqual(thisSecond, objSecond, 0))
                ) return 0;

            int result = 0;

                // This point is reached only when some field differs with neither side zero, so
                // one of these comparisons returns a non-zero result.
                if ((result = WildCardCompareTo(thisYear, objYear, 0)) != 0)
                    return result;
                else
                if ((result = WildCardCompareTo(thisMonth, objMonth, 0)) != 0)
                    return result;
                else
                if ((result = WildCardCompareTo(thisDay, objDay, 0)) != 0)
                    return result;
                else
                if ((result = WildCardCompareTo(thisHour, objHour, 0)) != 0)
                    return result;
                else
                if ((result = WildCardCompareTo(thisMinute, objMinute, 0)) != 0)
                    return result;
                else
                if ((result = WildCardCompareTo(thisSecond, objSecond, 0)) != 0)
                    return result;
                else
                    throw new Exception("Impossible");
        }

        /// <summary>
        /// Metoda sluzaca do porownania dat - nadpisuje metode z ObjectVO
        /// </summary>
        /// <param name="obj">Porownywana data</param>
        /// <returns>-1, 0 lub +1</returns>
        /// Jeżeli ta data jest wcześniejsza niż obj zwraca -1, jeżeli obj jest 
        /// wcześniejsza zwraca +1 a jeżeli obie są takie same zwracane jest 0.
        public override int CompareTo(object obj)
        {
            // A non-DateVO argument causes an InvalidCastException here. A null argument passes
            // the cast and then fails on the first field access, unless this date equals null,
            // which Equals never reports.
            DateVO objDate = (DateVO)obj;

            // Exact comparison, field by field from Year to Second, where zero counts as a real
            // value smaller than every positive one. The final throw matches the case Equals
            // already returned 0 for.
            if (Equals(objDate))
                return 0;
            else
                if (Year > objDate.Year)
                    return 1;
                else
                    if (Year < objDate.Year)
                        return -1;
                    else
                        if (Month > objDate.Month)
                            return 1;
                        else
                            if (Month < objDate.Month)
                                return -1;
                            else
                                if (Day > objDate.Day)
                                    return 1;
                                else
                                    if (Day < objDate.Day)
                                        return -1;
                                    else
                                        if (Hour > objDate.Hour)
                                            return 1;
                                        else
                                            if (Hour < objDate.Hour)
                                                return -1;
                                            else
                                                if (Minute > objDate.Minute)
                                                    return 1;
                                                else
                                                    if (Minute < objDate.Minute)
                                                        return -1;
                                                    else
                                                        if (Second > objDate.Second)
                                                            return 1;
                                                        else
                                                            if (Second < objDate.Second)
                                                                return -1;
                                                            else
                                                                throw new Exception("Impossible");
        }

        /// <summary>
        /// Metoda sluzaca do porownania dat.
        /// </summary>
        /// <param name="date1">Pierwsza data</param>
        /// <param name="date2">Druga data</param>
        /// <returns>-1, 0 lub +1</returns>
        /// Jeżeli data1 jest wcześniejsza niż data2 zwraca -1, jeżeli data2 jest 
        /// wcześniejsza zwraca +1 a jeżeli obie są takie same zwracane jest 0.
        static public int Compare(DateVO date1, DateVO date2)
        {
            // Delegates to the instance CompareTo, so date1 must not be null.
            return date1.CompareTo(date2);
        }

        /// <summary>
        /// Zamienia date pojemnika w datę do strony C#
        /// </summary>
        /// <returns>Wartość typu C#</returns>
        public DateTime? ToDateTime()
        {
            // Only the all-zero empty date maps to null. A partial date, such as Month 0 with a
            // non-zero Year, goes to the DateTime constructor, which throws
            // ArgumentOutOfRangeException for a month or day out of range.
            if (IsEmpty())
                return null;
            else
                return new DateTime(Year, Month, Day, Hour, Minute, Second);
        }

       
        /// <summary>
        /// Format tej daty bedzie wyslany do frontendu i dzieki temu bedzie rozumiany przez niego.
        /// </summary>
        public override string ToString()
        {
            // Day, month, hour, minute and second are padded to two digits, but the year is not.
            // The default empty date prints as "[00.00.0 00:00:00]".
            string toReturn = "[" + (Day<10 ? "0" + Day : "" + Day) + "." + 
                (Month < 10 ? "0" + Month : "" + Month) + "." + Year + 
                " " + (Hour < 10 ? "0" + Hour : "" + Hour) + ":" +
                (Minute < 10 ? "0" + Minute : "" + Minute) + ":" + 
                (Second < 10 ? "0" + Second : "" + Second) + "]";
            return toReturn;
        }

        /// <summary>
        /// True only when all six fields are zero. A value with only a time part set is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            if ((Second != 0) ||
                   (Minute != 0) ||
                   (Hour != 0) ||
                   (Day != 0) ||
                   (Month != 0) ||
                   (Year != 0))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Looks only at year, month and day and ignores the time. It is true when at least one of
        /// them is zero and at least one is not. Example: Year 5, Month 0, Day 0 makes both flags
        /// true, so the result is true.
        /// </summary>
        public bool IsPartialDate()
        {
            bool notFull = false;
            bool notEmpty = false;

            notFull |= Year == 0;
            notFull |= Month == 0;
            notFull |= Day == 0;
            notEmpty |= Year != 0;
            notEmpty |= Month != 0;
            notEmpty |= Day != 0;

            return notFull && notEmpty;
        }
    }
}
