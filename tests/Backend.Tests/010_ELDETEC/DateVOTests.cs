/*
 * Checks DateVO ordering: CompareTo weighs every field, WildCardCompareTo lets zero fields match
 * any value, and a DateVO built without arguments is empty and converts to no DateTime.
 */
using System;
using ELDETEC.Savant.Service.VO;
using Xunit;

namespace Backend.Tests.ELDETEC
{
    public class DateVOTests
    {
        [Fact]
        public void DatesCompareFieldByFieldAndZeroFieldsMatchAnythingInWildCardComparisons()
        {
            var date = new DateVO(new DateTime(2013, 7, 24, 10, 30, 0));

            // The same day with no time given ranks below 10:30 on that day, so the time fields
            // take part in the ordering.
            Assert.Equal(1, date.CompareTo(new DateVO(2013, 7, 24)));
            Assert.Equal(-1, new DateVO(2013, 7, 23, 23, 59, 59).CompareTo(date));
            Assert.Equal(0, date.CompareTo(new DateVO(2013, 7, 24, 10, 30, 0)));

            // Year and month only: any day of July 2013 matches it, another month does not.
            Assert.Equal(0, new DateVO(2013, 7, 0).WildCardCompareTo(date));
            Assert.Equal(-1, new DateVO(2013, 6, 0).WildCardCompareTo(date));

            Assert.True(new DateVO().IsEmpty);
            Assert.Null(new DateVO().ToDateTime());
            Assert.True(new DateVO(2013, 0, 0).IsPartialDate);
        }
    }
}
