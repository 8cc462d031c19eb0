namespace Tallatix.BC.Administration.Objects.Manager.Pro
{
    using System;

    /// <summary>
    ///  Class for calculating on Employment duration
    /// </summary>
    public static class EmploymentDurationCalculator
    {
        /// <summary>
        /// Method is taking two parameter and calculate begin - end, from dayOfBegin and dayOfEnd of this two months
        /// </summary>
        /// <param name="begin">Begin of Employment</param>
        /// <param name="end">End of Employment</param>
        /// <returns>The length of Employment duration</returns>
        public static string GetEmploymentDuration(DateTime begin, DateTime end)
        {
            // Uses the date of the call as the cutoff, so the same employment returns a longer
            // duration when called later.
            return GetEmploymentDuration(begin, end, DateTime.Today);
        }

        /// <summary>
        /// Method is taking three parameter and calculate begin - end, from dayOfBegin and dayOfEnd of this two months
        /// </summary>
        /// <param name="begin">Begin of Employment</param>
        /// <param name="end">End of Employment</param>
        /// <param name="today">Latest date taken into account</param>
        /// <returns>The length of Employment duration</returns>
        public static string GetEmploymentDuration(DateTime begin, DateTime end, DateTime today)
        {
            var diffMonthsTotal = 0;

            try
            {
                // Dates later than today are first clamped to today, so only an end that lies
                // before the begin throws here.
                diffMonthsTotal = EmploymentDurationDiffMonthsRegardDay(begin, end, today);
            }
            catch (ArgumentException)
            {
                // Nothing to do
            }

            // When end lies before begin, the count stays 0 and the result is "0 Jahre (0 Monate)"
            // rather than an error.
            return FormatEmploymentDuration(diffMonthsTotal);
        }

        /// <summary>
        /// This method is organizing in sentence format
        /// </summary>
        /// <param name="diffMonthsTotal">diffMonthsTotal</param>
        /// <returns>Format result </returns>
        public static string FormatEmploymentDuration(int diffMonthsTotal)
        {
            // Despite its name, this holds whole years, e.g. 27 months gives 2 here.
            var months = diffMonthsTotal / 12;
            // The months left over after the whole years, e.g. 27 months gives 3, formatted as "2
            // Jahre (3 Monate)".
            var registerOfMonth = diffMonthsTotal % 12;

            return string.Format("{0} {1}", months, months == 1 ? "Jahr" : "Jahre") +
                string.Format(" ({0} {1})", registerOfMonth, registerOfMonth == 1 ? "Monat" : "Monate");
        }

        /// <summary>
        /// This method is calculate from diff months
        /// </summary>
        /// <param name="begin">Begin</param>
        /// <param name="end">End</param>
        /// <param name="today">Today</param>
        /// <returns>Calculated value of Months</returns>
        public static int EmploymentDurationDiffMonthsRegardDay(DateTime begin, DateTime end, DateTime today)
        {
            // Clamping both dates to today means a future begin or end counts only up to today,
            // and an employment that starts in the future comes out as 0 months.
            if (begin > today)
            {
                begin = today;
            }

            if (end > today)
            {
                end = today;
            }

            // Checked after clamping, so a future begin with a past end still fails here.
            if (end < begin)
            {
                throw new ArgumentException("Invalid Arguments: encountered end < begin");
            }

            return DiffMonthsRegardDayCalculation(begin, end, today);
        }
        
        /// <summary>
        ///  diffMonths function of difference between two months
        /// </summary>
        /// <param name="begin">Begin of Employment</param>
        /// <param name="end">End of Employment</param>
        /// <returns>Difference between two months</returns>
        private static int DiffMonths(DateTime begin, DateTime end)
        {
            // Counts calendar month boundaries only and ignores days, e.g. 31 Jan to 1 Feb gives
            // 1.
            return ((end.Year - begin.Year) * 12) + end.Month - begin.Month;
        }

        /// <summary>
        ///  diffMonths function of difference between two months
        /// </summary>
        /// <param name="begin">Begin</param>
        /// <param name="end">End</param>
        /// <param name="today">Today</param>
        /// <returns>Difference between two months</returns>
        private static int DiffMonthsRegardDayCalculation(DateTime begin, DateTime end, DateTime today)
        {
            // An employment that starts on the 1st and ends on the last day of a month counts that
            // month in full: moving end to the next day makes 1 Jan to 31 Dec give 12 instead of
            // 11.
            if (begin.Day == 1)
            {
                if (end.Day == DateTime.DaysInMonth(end.Year, end.Month))
                {
                    end = end.AddDays(1);
                }

                return DiffMonths(begin, end);
            }
            else if (begin.Day - 1 <= end.Day)
            {
                return DiffMonths(begin, end);
            }
            else
            {
                var diffMonths = DiffMonths(begin, end);

                // Otherwise the last month is unfinished and is dropped, unless end is the last
                // day of its month, e.g. 31 Jan to 28 Feb still gives 1.
                if (end.Day != DateTime.DaysInMonth(end.Year, end.Month))
                {
                    // Never lowers a result of 0 or less, so the count cannot fall below 0 here.
                    return diffMonths <= 0 ? diffMonths : diffMonths - 1;
                }
                else
                {
                    return diffMonths;
                }
            }
        }
    }
}
