/*
 * Holds a chart series title, its PeriodKind and an index, plus a Label and a FontIndex picked by
 * the constructor from the period. Comparison kinds get font index 3, and all other listed kinds
 * get 4.
 */
using System;
using System.Runtime.CompilerServices;
namespace Reporting.Periods
{
	internal class ChartSeriesLabel
	{
		public string Title;

		public PeriodKind Period;

		public int Index;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChartSeriesLabel(string title, PeriodKind period, int index)
		{
			// Defaults that stay in place for any PeriodKind not listed in the switch.
			this.Label = "";
			this.FontIndex = 4;
			this.Title = title;
			this.Period = period;
			this.Index = index;
			switch (period)
			{
			case PeriodKind.Daily:
				this.Label = StringTable.StringTable.GetText(382068);
				this.FontIndex = 4;
				return;
			case PeriodKind.Weekly:
				this.Label = StringTable.StringTable.GetText(31252);
				this.FontIndex = 4;
				return;
			case PeriodKind.Monthly:
				this.Label = StringTable.StringTable.GetText(382092);
				this.FontIndex = 4;
				return;
			// Yearly is the only listed kind with an empty label.
			case PeriodKind.Yearly:
				this.Label = "";
				this.FontIndex = 4;
				return;
			case PeriodKind.Quarterly:
				this.Label = StringTable.StringTable.GetText(382116);
				this.FontIndex = 4;
				return;
			case PeriodKind.HalfYearly:
				this.Label = StringTable.StringTable.GetText(382228);
				this.FontIndex = 4;
				return;
			case PeriodKind.Seasonal:
				this.Label = StringTable.StringTable.GetText(382336);
				this.FontIndex = 4;
				return;
			// The comparison kinds all use FontIndex 3 instead of 4.
			case PeriodKind.DailyComparison:
				this.Label = StringTable.StringTable.GetText(28012);
				this.FontIndex = 3;
				return;
			case PeriodKind.WeeklyComparison:
				this.Label = StringTable.StringTable.GetText(382408);
				this.FontIndex = 3;
				return;
			case PeriodKind.MonthlyComparison:
				this.Label = StringTable.StringTable.GetText(382432);
				this.FontIndex = 3;
				return;
			case PeriodKind.QuarterlyComparison:
				this.Label = StringTable.StringTable.GetText(28036);
				this.FontIndex = 3;
				return;
			case PeriodKind.YearlyComparison:
				this.Label = StringTable.StringTable.GetText(382456);
				this.FontIndex = 3;
				return;
			case PeriodKind.CustomComparison:
				this.Label = StringTable.StringTable.GetText(382480);
				this.FontIndex = 3;
				return;
			// Unlisted kinds keep the empty label and font index 4 set at the top.
			default:
				return;
			}
		}

		/// <summary>
		/// Text looked up from StringTable for the period, or empty for Yearly and unlisted kinds.
		/// </summary>
		public string Label;

		/// <summary>
		/// Index that the constructor sets to 3 or 4 based on the period.
		/// </summary>
		public int FontIndex;
	}
}
