/*
 * Builds one chart markup string from a list of chart data rows by joining text pieces taken from
 * StringTable.StringTable.GetText with row values. The method first builds an item list whose
 * label field depends on periodType. It then builds the style block, choosing between two entries
 * of DisplayData.Fonts. Last, it wraps the options, style, items and the chart model's enum name
 * into the final markup. The method shares no state, so each call is independent of any other.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace App.Receipts
{
	internal partial class ReceiptBuilder : ReceiptPrinting.PrintTemplates
	{
		/// <summary>
		/// Needs titles to hold at least three entries, because indexes 1 and 2 are read. For
		/// periodType 1 to 5, rows must be non-empty, since rows[rows.Count - 1] is read after each
		/// loop. An empty list throws ArgumentOutOfRangeException. Any other periodType adds no
		/// rows, so items is just the header.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildChartMarkup(List<string> titles, List<ValdaLor.Classes.ChartData> rows, ValdaLor.Classes.Chart.ChartModel model, int periodType, bool primaryFont)
		{
			// Item header that embeds titles[1] and titles[2]; every branch below appends to this
			// string.
			string items = StringTable.StringTable.GetText(380874) + titles[1] + StringTable.StringTable.GetText(380884) + titles[2] + StringTable.StringTable.GetText(380896);
			// Each branch takes the label from a different row field: date (1), month (2), season
			// (3), year (4) or raw text (5). Each label goes through ConvertDigitsByLanguage.
			if (periodType == 1)
			{
				// Stops one row short, so every row but the last ends with entry 380924. The last
				// row is written after the loop.
				for (int i = 0; i < rows.Count - 1; i++)
				{
					items = string.Concat(new object[]
					{
						items,
						StringTable.StringTable.GetText(380908),
						PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatDateByLanguage(rows[i].date)),
						StringTable.StringTable.GetText(380916),
						rows[i].amount.ToString(),
						StringTable.StringTable.GetText(380924)
					});
				}
				// The final row closes with entry 380934 instead of 380924. With 3 rows, rows 0
				// and 1 get 380924 and row 2 gets 380934.
				items = string.Concat(new object[]
				{
					items,
					StringTable.StringTable.GetText(380908),
					PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatDateByLanguage(rows[rows.Count - 1].date)),
					StringTable.StringTable.GetText(380916),
					rows[rows.Count - 1].amount.ToString(),
					StringTable.StringTable.GetText(380934)
				});
			}
			else if (periodType == 2)
			{
				// Same layout as branch 1, but the label comes from FormatMonthGroup on the month
				// field.
				for (int j = 0; j < rows.Count - 1; j++)
				{
					items = string.Concat(new object[]
					{
						items,
						StringTable.StringTable.GetText(380908),
						PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatMonthGroup(rows[j].month)),
						StringTable.StringTable.GetText(380916),
						rows[j].amount.ToString(),
						StringTable.StringTable.GetText(380924)
					});
				}
				items = string.Concat(new object[]
				{
					items,
					StringTable.StringTable.GetText(380908),
					PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatMonthGroup(rows[rows.Count - 1].month)),
					StringTable.StringTable.GetText(380916),
					rows[rows.Count - 1].amount.ToString(),
					StringTable.StringTable.GetText(380934)
				});
			}
			else if (periodType == 3)
			{
				// Label comes from FormatOrdinalTensGroup on the season field.
				for (int k = 0; k < rows.Count - 1; k++)
				{
					items = string.Concat(new object[]
					{
						items,
						StringTable.StringTable.GetText(380908),
						PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatOrdinalTensGroup(rows[k].season)),
						StringTable.StringTable.GetText(380916),
						rows[k].amount.ToString(),
						StringTable.StringTable.GetText(380924)
					});
				}
				items = string.Concat(new object[]
				{
					items,
					StringTable.StringTable.GetText(380908),
					PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatOrdinalTensGroup(rows[rows.Count - 1].season)),
					StringTable.StringTable.GetText(380916),
					rows[rows.Count - 1].amount.ToString(),
					StringTable.StringTable.GetText(380934)
				});
			}
			else if (periodType == 4)
			{
				// Year is turned to text before digit conversion; no date formatter is used.
				for (int l = 0; l < rows.Count - 1; l++)
				{
					items = string.Concat(new object[]
					{
						items,
						StringTable.StringTable.GetText(380908),
						PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[l].year.ToString()),
						StringTable.StringTable.GetText(380916),
						rows[l].amount.ToString(),
						StringTable.StringTable.GetText(380924)
					});
				}
				items = string.Concat(new object[]
				{
					items,
					StringTable.StringTable.GetText(380908),
					PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rows.Count - 1].year.ToString()),
					StringTable.StringTable.GetText(380916),
					rows[rows.Count - 1].amount.ToString(),
					StringTable.StringTable.GetText(380934)
				});
			}
			else if (periodType == 5)
			{
				// The text field is used as is, apart from digit conversion.
				for (int n = 0; n < rows.Count - 1; n++)
				{
					items = string.Concat(new object[]
					{
						items,
						StringTable.StringTable.GetText(380908),
						PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[n].text),
						StringTable.StringTable.GetText(380916),
						rows[n].amount.ToString(),
						StringTable.StringTable.GetText(380924)
					});
				}
				items = string.Concat(new object[]
				{
					items,
					StringTable.StringTable.GetText(380908),
					PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rows.Count - 1].text),
					StringTable.StringTable.GetText(380916),
					rows[rows.Count - 1].amount.ToString(),
					StringTable.StringTable.GetText(380934)
				});
			}
			string options = StringTable.StringTable.GetText(380942);
			string pieGradient = "";
			// Pie3D is drawn as a plain Pie plus an extra gradient piece in the style. Reassigning
			// model here changes the name that model.ToString() writes into the markup below.
			if (model == ValdaLor.Classes.Chart.ChartModel.Pie3D)
			{
				pieGradient = StringTable.StringTable.GetText(380952);
				model = ValdaLor.Classes.Chart.ChartModel.Pie;
			}
			// Font size and name come from DisplayData.Fonts[4] by default. When primaryFont is
			// false, Fonts[9] is used instead.
			string fontSettings = StringTable.StringTable.GetText(380980) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Size.ToString() + StringTable.StringTable.GetText(381006) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Name + StringTable.StringTable.GetText(381036);
			if (!primaryFont)
			{
				fontSettings = StringTable.StringTable.GetText(380980) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Size.ToString() + StringTable.StringTable.GetText(381006) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Name + StringTable.StringTable.GetText(381036);
			}
			// The same fontSettings text is put into four places in the style block. pieGradient
			// stays empty unless the model was Pie3D.
			string styleSettings = StringTable.StringTable.GetText(381044) + pieGradient + StringTable.StringTable.GetText(381080) + fontSettings + StringTable.StringTable.GetText(381130) + fontSettings + StringTable.StringTable.GetText(381190) + fontSettings + StringTable.StringTable.GetText(381254) + fontSettings + StringTable.StringTable.GetText(381316);
			// The chart type is written as the enum member name, so renaming a ChartModel member
			// changes the output.
			string markup = StringTable.StringTable.GetText(381336) + options + StringTable.StringTable.GetText(381428) + styleSettings + StringTable.StringTable.GetText(381472) + items + StringTable.StringTable.GetText(381822) + model.ToString() + StringTable.StringTable.GetText(381904);
			return markup;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReceiptBuilder()
		{
		}
	}
}
