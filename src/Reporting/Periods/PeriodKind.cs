namespace Reporting.Periods
{
    /// <summary>
    /// The reporting period a chart series covers: a single period, or a comparison of periods.
    /// </summary>
    internal enum PeriodKind
    {
        Daily,
        Weekly,
        Monthly,
        Yearly,
        Quarterly,
        HalfYearly,
        Seasonal,
        DailyComparison,
        WeeklyComparison,
        MonthlyComparison,
        QuarterlyComparison,
        YearlyComparison,
        CustomComparison
    }
}
