using System;
using FluorineFx;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.Savant.Service.VO
{
  /// <summary>
  /// Klasa reprezentuje datę wraz z czasem (z dokładnością do sekundy). Klasę zdefiniowano jako symetryczną do MX.DateVO.
  /// Jeżeli jedno z pól (Year, Month, Day, Hour, Minute, Second) jest równe 0 to zostanie ono zignorowane w porównaniach
  /// wykonywanych przez WildCardCompareTo.
  /// Takie rozwiązanie oszczędniejsze ze względu na ilość przesyłanych danych mi się wydaje. 
  /// </summary>
  [Serializable]
  public class DateVO : ObjectVO
  {
    private int _year;
    public int Year { get { return _year; } set { _year = value; } }

    private int _month;
    public int Month { get { return _month; } set { _month = value; } }

    private int _day;
    public int Day { get { return _day; } set { _day = value; } }

    private int _hour;
    public int Hour { get { return _hour; } set { _hour = value; } }

    private int _minute;
    public int Minute { get { return _minute; } set { _minute = value; } }

    private int _second;
    public int Second { get { return _second; } set { _second = value; } }

    /// <summary>
    /// Sprawdza, czy wszystkie pola w DateVO są niezainicjalizowane (tzn równe 0)
    /// </summary>
    [Transient]
    public bool IsEmpty
    {
      get
      {
        // True only when all six fields are 0. ToDateTime returns null in exactly this case.
        return Second == 0 && Minute == 0 && Hour == 0 && Day == 0 && Month == 0 && Year == 0;
      }
    }

    /// <summary>
    /// Definiujemy date częściową na takią, w której jest chociaż jedno pole o wartości >0 i chocaiż jedna wartość o wartości=0
    /// Chcemy wiedzieć, czy DateVO pasuje do wzorca, w którym określone są tylko niektóre pola.
    /// </summary>
    [Transient]
    public bool IsPartialDate
    {
      get
      {
        // Looks only at Year, Month and Day; the time fields are ignored. It is true when at least
        // one of the three is 0 and at least one is non-zero. E.g. (2020,0,0) gives true,
        // (2020,5,1) gives false, and (0,0,0,12,0,0) gives false.
        bool isFull = false;
        bool isEmpty = false;
        isFull |= Year == 0;
        isFull |= Month == 0;
        isFull |= Day == 0;
        isEmpty |= Year != 0;
        isEmpty |= Month != 0;
        isEmpty |= Day != 0;

        return isFull && isEmpty;
      }
    }

    public DateVO()
    {
      Year = 0;
      Month = 0;
      Day = 0;
      Hour = 0;
      Minute = 0;
      Second = 0;
    }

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
    /// Konstruktor pozwalający na zrzutowanie wartości System.DateTime na DateVO
    /// </summary>
    /// <param name="dateTime">wartość do zrzutowania</param>
    public DateVO(DateTime? dateTime)
    {
      // Null maps to the empty date, with all fields 0.
      if (dateTime != null) {
        Year = dateTime.Value.Year;
        Month = dateTime.Value.Month;
        Day = dateTime.Value.Day;
        Hour = dateTime.Value.Hour;
        Minute = dateTime.Value.Minute;
        Second = dateTime.Value.Second;
      } else {
        Year = 0;
        Month = 0;
        Day = 0;
        Hour = 0;
        Minute = 0;
        Second = 0;
      }
    }

    /// <summary>
    /// Pomocnicza funkcja sprawdzająca, czy dwie liczby skałdowe DateVO (np. dniu, miesiące etc.) są sobie równe. Wykonywane porównanie 
    /// obsługuje wildcard, na takiej zasadzie: dwie liczby są sobie równe jeżeli albo są sobie rzeczywście równe, albo co najmniej jedna
    /// z nich jest równa wartości wildcard
    /// </summary>
    /// <param name="a">pierwsza liczba do porónania</param>
    /// <param name="b">druga liczba do porónania</param>
    /// <param name="wildCard">wartość stanowiąca wildcard</param>
    private bool WildCardEqual(int a, int b, int wildCard)
    {
      if (a == b || a == wildCard || b == wildCard)
        return true;
      return false;
    }

    /// <summary>
    /// Pomocnicza funkcja sprawdzająca, 2 liczby składowe DateVO porónuje zachowując wildCard, wildCard == zawsze 0
    /// </summary>
    /// <param name="a">pierwsza liczba do porónania</param>
    /// <param name="b">druga liczba do porónania</param>
    /// <param name="wildCard">wartość stanowiąca wildcard</param>
    private int WildCardCompareTo(int a, int b, int wildCard)
    {
      // 0 matches anything. Otherwise it is a plain numeric order.
      if (a == b || a == wildCard || b == wildCard)
        return 0;

      if (a > b)
        return 1;

      if (a < b)
        return -1;

      // Never reached, because one of ==, > or < always holds.
      throw new Exception("Impossible");
    }

    public override bool Equals(object obj)
    {
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      // Exact field-by-field match with no wildcard, so (2020,0,0) is not equal to (2020,5,1).
      return ((DateVO)obj).Year == Year && ((DateVO)obj).Month == Month && ((DateVO)obj).Day == Day && ((DateVO)obj).Hour == Hour && ((DateVO)obj).Minute == Minute && ((DateVO)obj).Second == Second;
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // Unchecked, so large values wrap instead of throwing. E.g. Year 1, Month 2, Day 3 with a
        // zero time gives 30565566.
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
    /// A 0 in either date matches any value in that field. E.g. (2020,0,0) against (2020,5,1) gives
    /// 0.
    /// </summary>
    public int WildCardCompareTo(object obj)
    {
      if (!(obj is DateVO))
        throw new ArgumentException();

      DateVO dv = (DateVO)obj;
      int year1 = this.Year, year2 = dv.Year;
      int month1 = this.Month, month2 = dv.Month;
      int day1 = this.Day, day2 = dv.Day;
      int hour1 = this.Hour, hour2 = dv.Hour;
      int minute1 = this.Minute, minute2 = dv.Minute;
      int second1 = this.Second, second2 = dv.Second;

      // Returning here when every field matches makes the final throw unreachable.
      if (WildCardEqual(year1, year2, 0) && WildCardEqual(month1, month2, 0) && WildCardEqual(day1, day2, 0) && WildCardEqual(hour1, hour2, 0) && WildCardEqual(minute1, minute2, 0) && WildCardEqual(second1, second2, 0))
        return 0;

      int tmp;

      // The first field that differs without a wildcard decides, checked from year down to second.
      // E.g. (2020,0,0) against (2019,12,31) gives 1.
      if ((tmp = WildCardCompareTo(year1, year2, 0)) != 0)
        return tmp;

      if ((tmp = WildCardCompareTo(month1, month2, 0)) != 0)
        return tmp;

      if ((tmp = WildCardCompareTo(day1, day2, 0)) != 0)
        return tmp;

      if ((tmp = WildCardCompareTo(hour1, hour2, 0)) != 0)
        return tmp;

      if ((tmp = WildCardCompareTo(minute1, minute2, 0)) != 0)
        return tmp;

      if ((tmp = WildCardCompareTo(second1, second2, 0)) != 0)
        return tmp;

      throw new Exception("Impossible");
    }

    public override int CompareTo(object obj)
    {
      // A non-DateVO throws InvalidCastException, and null ends in NullReferenceException. Zero
      // fields compare as plain values here, so (2020,0,0) sorts before (2020,1,1).
      DateVO da = (DateVO)obj;
      if (this.Equals(da))
        return 0;

      if (Year > da.Year) return 1;
      if (Year < da.Year) return -1;
      if (Month > da.Month) return 1;
      if (Month < da.Month) return -1;
      if (Day > da.Day) return 1;
      if (Day < da.Day) return -1;
      if (Hour > da.Hour) return 1;
      if (Hour < da.Hour) return -1;
      if (Minute > da.Minute) return 1;
      if (Minute < da.Minute) return -1;
      if (Second > da.Second) return 1;
      if (Second < da.Second) return -1;

      // Never reached: Equals already matched all six fields.
      throw new Exception("Impossible");
    }

    public static int Compare(DateVO date1, DateVO date2)
    {
      // date1 must be non-null.
      return date1.CompareTo(date2);
    }

    public DateTime? ToDateTime()
    {
      // Partial dates get past this check. A month or day of 0, e.g. (2020,0,0), makes the
      // DateTime constructor throw ArgumentOutOfRangeException.
      if (IsEmpty)
        return null;
      else
        return new DateTime(Year, Month, Day, Hour, Minute, Second);
    }

    public override String ToString()
    {

      // Prints "[dd.MM.year HH:mm:ss]" with an unpadded year. E.g. (2020,5,1,9,3,0) gives
      // "[01.05.2020 09:03:00]", and an empty date gives "[00.00.0 00:00:00]".
      string value = "" + "[" + (Day < 10 ? "0" + Day : "" + Day) + "." + (Month < 10 ? "0" + Month : "" + Month) + "." + Year + " " + (Hour < 10 ? "0" + Hour : "" + Hour) + ":" + (Minute < 10 ? "0" + Minute : "" + Minute) + ":" + (Second < 10 ? "0" + Second : "" + Second) + "]";
      return value;
    }
  }
}
