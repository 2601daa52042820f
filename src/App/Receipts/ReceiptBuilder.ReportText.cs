/*
 * Builds one report as a single string by appending string-table fragments, font descriptions and
 * converted text to a StringBuilder in a fixed order: the page header, the title row, optional
 * date and duration rows, a column header row, one line per data row, optional description lines,
 * an optional signature block, an optional contact line, and the page footer. Every visibility
 * choice is read from the DisplayData flags: 2 includes a row, column or description, and 3
 * includes the telephone or address. Spans are computed before the header row so that header and
 * body cells line up, and the fonts returned by BuildPageHeader feed every later formatting call
 * and the footer.
 */
#pragma warning disable 1591

namespace App.Receipts
{
	internal partial class ReceiptBuilder : ReceiptPrinting.PrintTemplates
	{
		
        /// <summary>
        /// The attribute keeps the JIT from inlining this method. Callers must pass labels and
        /// values with at least two entries, up to four when the date, duration and description
        /// flags are 2, since indexes 0 to 3 are read directly. Every column name in columns is
        /// compared with string-table keys, so a column whose name matches none of them emits no
        /// cell in either the header or the body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string BuildReportText(string title, System.Collections.Generic.List<string> columns, System.Collections.Generic.List<string[]> rows, bool landscape, System.Collections.Generic.List<string> labels, System.Collections.Generic.List<string> values)
		{
			// All flags below are read through this single DisplayData value, so the header loop
			// and the body loop make the same show-or-hide choice for each column.
			ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
			string font = "";
			System.Drawing.Font[] fonts = new System.Drawing.Font[5];
			System.Text.StringBuilder html = new System.Text.StringBuilder();
			// BuildPageHeader supplies, through its out parameters, the font array and the font
			// string. Slots 1 to 4 of that array and the string are used from here to the footer,
			// so the header must be appended before anything else.
			html.Append(ReceiptPrinting.PrintTemplates.BuildPageHeader(landscape, out fonts,out font));
			int columnCount = columns.Count;
			// The fragment opened here carries the description of fonts[4], the body font, ahead
			// of the first row.
			html.Append(StringTable.StringTable.GetText(29756) + ReceiptPrinting.PrintTemplates.DescribeFont(fonts[4]) + StringTable.StringTable.GetText(29850));
			html.Append(StringTable.StringTable.GetText(29926));
			// The title is passed through ConvertDigitsByLanguage before being formatted with
			// fonts[3], the font used for labels and header cells throughout this method.
			html.Append(StringTable.StringTable.GetText(179360) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.StringTable.GetText(29626));
			html.Append(StringTable.StringTable.GetText(29950));
			// The date row is emitted only for flag value 2, and only then are labels[0] and
			// values[0] read.
			if (display.FactorDate == 2)
			{
				html.Append(StringTable.StringTable.GetText(29926));
				html.Append(StringTable.StringTable.GetText(179418) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(labels[0])) + StringTable.StringTable.GetText(29626));
				html.Append(StringTable.StringTable.GetText(177262) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.StringTable.GetText(29626));
				html.Append(StringTable.StringTable.GetText(29950));
			}
			// The second label and value pair is always emitted, so labels[1] and values[1] must
			// exist on every call.
			html.Append(StringTable.StringTable.GetText(29926));
			html.Append(StringTable.StringTable.GetText(179418) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(labels[1])) + StringTable.StringTable.GetText(29626));
			html.Append(StringTable.StringTable.GetText(177262) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.StringTable.GetText(29626));
			html.Append(StringTable.StringTable.GetText(29950));
			// The duration row follows the same pattern as the date row, reading index 2 only when
			// the flag is 2.
			if (display.FactorDuration == 2)
			{
				html.Append(StringTable.StringTable.GetText(29926));
				html.Append(StringTable.StringTable.GetText(179418) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(labels[2])) + StringTable.StringTable.GetText(29626));
				html.Append(StringTable.StringTable.GetText(177262) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(values[2]) + StringTable.StringTable.GetText(29626));
				html.Append(StringTable.StringTable.GetText(29950));
			}
			// leftSpan starts at 1 and gains one for each of FactorRow, FactorCount and FactorUnit
			// that is not 2. For example, with FactorCount 2 and the other two at 0 it ends at 3,
			// and the cell for key 150892 spans the place of the hidden columns.
			int leftSpan = 1;
			if (!(display.FactorRow == 2))
            {
                leftSpan++;
			}
			if (!(display.FactorCount == 2))
			{
				leftSpan++;
			}
			if (!(display.FactorUnit == 2))
			{
				leftSpan++;
			}
			// rightSpan is built the same way from FactorAmountFi, FactorTableName and
			// FactorTableNo. With all three at 2 it stays at 1; with all three hidden it reaches 4
			// and is applied to the cell for key 222826.
			int rightSpan = 1;
			if (!(display.FactorAmountFi == 2))
			{
				rightSpan++;
			}
			if (!(display.FactorTableName == 2))
			{
				rightSpan++;
			}
			if (!(display.FactorTableNo == 2))
			{
				rightSpan++;
			}
			// Header row: each column name is matched against string-table keys in the order of
			// the columns list, so the header cells follow the caller's column order.
			html.Append(StringTable.StringTable.GetText(29926));
			foreach (string column in columns)
			{
				if (column == StringTable.StringTable.GetText(150892))
				{
					// The spanning header cell writes leftSpan between two fragments, so its width
					// grows exactly by the number of left-side columns that the branches below
					// skip.
					html.Append(StringTable.StringTable.GetText(222776) + leftSpan.ToString() + StringTable.StringTable.GetText(29652)+ ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column))+ StringTable.StringTable.GetText(29626));
				}
				else if (column == StringTable.StringTable.GetText(206860))
				{
					// The FactorCount column gets a header cell only when the flag is 2; otherwise
					// leftSpan already counted it, which keeps the total width unchanged.
					if (display.FactorCount == 2)
					{
						html.Append(StringTable.StringTable.GetText(177178) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
					}
				}
				else if (column == StringTable.StringTable.GetText(206840))
				{
					if (display.FactorUnit == 2)
					{
						html.Append(StringTable.StringTable.GetText(177178) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
					}
				}
                else if (column == StringTable.StringTable.GetText(151522))
				{
					if (display.FactorAmountFi == 2)
					{
						html.Append(StringTable.StringTable.GetText(177178) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
					}
				}
                else if (column == StringTable.StringTable.GetText(222826))
				{
					// The second spanning cell takes rightSpan, covering whichever of the amount,
					// table-name and table-number columns are hidden.
					html.Append(StringTable.StringTable.GetText(222846) + rightSpan.ToString() + StringTable.StringTable.GetText(29652) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
				}
				else if (column == StringTable.StringTable.GetText(206888))
				{
					if (display.FactorTableName == 2)
					{
						html.Append(StringTable.StringTable.GetText(177178) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
					}
				}
				else if (column == StringTable.StringTable.GetText(206914))
				{
					if (display.FactorTableNo == 2)
					{
						html.Append(StringTable.StringTable.GetText(177178) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
					}
				}
			}
			html.Append(StringTable.StringTable.GetText(29950));
			// Each data row is opened and closed with the same pair of fragments as the header
			// row.
			for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
			{
				html.Append(StringTable.StringTable.GetText(29926));
				// The inner loop runs to the length of the first row and reads columns[colIndex]
				// at each step, so columns must have at least that many entries and every row at
				// least that many cells.
				for (int colIndex = 0; colIndex < rows[0].Length; colIndex++)
				{
					// The body repeats the header's branch order and flag tests, so a column is
					// emitted in the body exactly when it was emitted in the header.
					if (columns[colIndex] == StringTable.StringTable.GetText(150892))
					{
						// Body cells use fonts[4] in place of the header's fonts[3], and both
						// spanning cells share the fragment with key 221816.
						html.Append(StringTable.StringTable.GetText(221816) + leftSpan.ToString() + StringTable.StringTable.GetText(29652) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(206860))
					{
						if (display.FactorCount == 2)
						{
							html.Append(StringTable.StringTable.GetText(183928) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
						}
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(206840))
					{
						if (display.FactorUnit == 2)
						{
							html.Append(StringTable.StringTable.GetText(183928) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
						}
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(151522))
					{
						if (display.FactorAmountFi == 2)
						{
							html.Append(StringTable.StringTable.GetText(183928) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
						}
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(222826))
					{
						html.Append(StringTable.StringTable.GetText(221816) + rightSpan.ToString() + StringTable.StringTable.GetText(29652) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(206888))
					{
						if (display.FactorTableName == 2)
						{
							html.Append(StringTable.StringTable.GetText(183928) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
						}
					}
					else if (columns[colIndex] == StringTable.StringTable.GetText(206914))
					{
						if (display.FactorTableNo == 2)
						{
							html.Append(StringTable.StringTable.GetText(183928) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(rows[rowIndex][colIndex])) + StringTable.StringTable.GetText(29626));
						}
					}
				}
				html.Append(StringTable.StringTable.GetText(29950));
			}
			//表尾

			if (display.FactorDesc == 2 && values[3] != "")
			{
				// The description line needs flag 2 and a non-empty values[3]. Because &&
				// short-circuits, values[3] is read only when the flag is 2. Before digit
				// conversion, the text from key 17620 is replaced with the text from key 29696.
				html.Append(StringTable.StringTable.GetText(179804) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(labels[3])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(values[3].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
			}
			// Only entry 1 of SignDescList is read. Its description is printed only when enabled
			// and non-empty, with the same replacement as above.
			if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
			{
                html.Append(StringTable.StringTable.GetText(179804) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(display.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
			}
			//签名框
			if (display.SignDescList[1].SignEnable)
			{
				// signImage keeps the default fragment unless digital signing is enabled, in which
				// case the image reference is built around AppSession.ExecutableDirectory.
				string signImage = StringTable.StringTable.GetText(177368);
				if (display.SignDescList[1].SignDigitalEnable) signImage = StringTable.StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(222384);
				// The title test picks one of two layouts. Both print the same single line for
				// SignCount 1. For counts 2 to 4, this branch places signImage after Sign1, while
				// the other branch places it after Sign2.
				if (title.Contains(StringTable.StringTable.GetText(153660)))
				{
					// Any SignCount other than 1 to 4 appends nothing in either branch, even when
					// signing is enabled.
					if (display.SignDescList[1].SignCount == 1)
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180138));
					else if (display.SignDescList[1].SignCount == 2)
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
					else if (display.SignDescList[1].SignCount == 3)
					{
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
					}
					else if (display.SignDescList[1].SignCount == 4)
					{
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
					}
				}
				else
				{
					// In this layout, signers 1 and 2 share the first line with the image after
					// them, and counts 3 and 4 add a second line for Sign3 and Sign4.
					if (display.SignDescList[1].SignCount == 1)
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180138));
					else if (display.SignDescList[1].SignCount == 2)
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
					else if (display.SignDescList[1].SignCount == 3)
					{
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
					}
					else if (display.SignDescList[1].SignCount == 4)
					{
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
						html.Append(StringTable.StringTable.GetText(179918) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + ReceiptPrinting.PrintTemplates.FormatFontText(fonts[3], display.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
					}

				}

			}
			//联系方式
			html.Append(StringTable.StringTable.GetText(29976));
			// Contact output uses flag value 3, not 2. Either item alone is enough to emit the
			// contact line.
			if (display.Tel == 3 || display.Address == 3)
			{
				string contact = "";
				// The telephone text goes through digit conversion with fonts[1], while the
				// address is formatted with fonts[2] without conversion. Each item is followed by
				// the fragment for key 29696.
				if (display.Tel == 3) contact += ReceiptPrinting.PrintTemplates.FormatFontText(fonts[1],PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.StringTable.GetText(29696);
				if (display.Address == 3) contact += ReceiptPrinting.PrintTemplates.FormatFontText(fonts[2],display.AddressText) + StringTable.StringTable.GetText(29696);
				html.Append(StringTable.StringTable.GetText(29996));
				html.Append(StringTable.StringTable.GetText(186264) + contact + StringTable.StringTable.GetText(29626));
				html.Append(StringTable.StringTable.GetText(29726));
			}
			// The footer takes the font string returned by BuildPageHeader, so header and footer
			// are built from the same output.
			html.Append(ReceiptPrinting.PrintTemplates.BuildPageFooter(font));
			html.Append(StringTable.StringTable.GetText(24616));
			// The result is the concatenation of every fragment in the order appended. Nothing is
			// kept between calls.
			return html.ToString();
		}
	}
}
