using System;
using Tallatix.BC.Administration.Objects.Manager.Pro;
using Xunit;

namespace Tests
{
    public class EmploymentDurationCalculatorTests
    {
        [Theory]
        [InlineData("2020-01-01", "2021-12-31", "2022-06-01", "2 Jahre (0 Monate)")]   // whole months from the 1st
        [InlineData("2021-01-15", "2021-02-14", "2022-06-01", "0 Jahre (1 Monat)")]    // day before the begin day
        [InlineData("2021-01-20", "2021-03-10", "2022-06-01", "0 Jahre (1 Monat)")]    // unfinished last month dropped
        [InlineData("2021-01-31", "2021-02-28", "2022-06-01", "0 Jahre (1 Monat)")]    // ends on the month's last day
        [InlineData("2021-05-01", "2021-04-01", "2022-06-01", "0 Jahre (0 Monate)")]   // end before begin
        [InlineData("2020-01-01", "2030-01-01", "2021-01-01", "1 Jahr (0 Monate)")]    // counts only up to today
        public void GetEmploymentDuration(string begin, string end, string today, string expected)
        {
            Assert.Equal(expected, EmploymentDurationCalculator.GetEmploymentDuration(
                DateTime.Parse(begin), DateTime.Parse(end), DateTime.Parse(today)));
        }

        [Fact]
        public void GetEmploymentDuration_CountsUpToToday()
        {
            Assert.Equal("1 Jahr (0 Monate)",
                EmploymentDurationCalculator.GetEmploymentDuration(DateTime.Today.AddYears(-1), DateTime.Today.AddYears(1)));
        }
    }
}
