/*
 * Reads and writes ledger records in an Access database through the connection and helpers
 * inherited from AccessDatabase. Every command text, column name, parameter name and label comes
 * from StringTable.GetText by number, so the actual statements cannot be seen here. Which
 * statements run, or which fragments are added to a query, depends on
 * SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware. The two posting methods follow the same steps:
 * read the rows for a date into a list, close the reader, get starting ids, then insert one record
 * per row, dated the following day, into a positive or a negative target numbered by its own
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using Common;
using Softwares = ValdaLor.Classes.Constants.Softwares;

namespace Ledger
{
	/// <summary>
	/// All members are static and share the inherited AccessDatabase.connection. A reader must be
	/// closed before another command runs on that connection, which is why the readers here are
	/// closed before anything else executes.
	/// </summary>
	internal class LedgerDataAccess : AccessDatabase
	{
		/// <summary>
		/// Returns the table text chosen by kind, with number appended after formatting it with a
		/// format string that also comes from the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildLabel(int kind, int number)
		{
			// Starts empty, so a kind outside 1 to 24 gives only the formatted number; for
			// example, kind 0 and number 5 return just the formatted 5.
			string text = "";
			switch (kind)
			{
				case 1:
					text = StringTable.StringTable.GetText(68780);
					break;
				case 2:
					text = StringTable.StringTable.GetText(68852);
					break;
				case 3:
					text = StringTable.StringTable.GetText(68548);
					break;
				case 4:
					text = StringTable.StringTable.GetText(21564);
					break;
				case 5:
					text = StringTable.StringTable.GetText(68300);
					break;
				case 6:
					text = StringTable.StringTable.GetText(21210);
					break;
				case 7:
					text = StringTable.StringTable.GetText(21542);
					break;
				case 8:
					text = StringTable.StringTable.GetText(68500);
					break;
				case 9:
					text = StringTable.StringTable.GetText(68412);
					break;
				case 10:
					text = StringTable.StringTable.GetText(68324);
					break;
				case 11:
					text = StringTable.StringTable.GetText(21520);
					break;
				case 12:
					text = StringTable.StringTable.GetText(68844);
					break;
				case 13:
					text = StringTable.StringTable.GetText(68892);
					break;
				case 14:
					text = StringTable.StringTable.GetText(21498);
					break;
				case 15:
					text = StringTable.StringTable.GetText(68396);
					break;
				case 16:
					text = StringTable.StringTable.GetText(21192);
					break;
				case 17:
					text = StringTable.StringTable.GetText(1966);
					break;
				case 18:
					text = StringTable.StringTable.GetText(68708);
					break;
				case 19:
					text = StringTable.StringTable.GetText(68268);
					break;
				case 20:
					text = StringTable.StringTable.GetText(68764);
					break;
				case 21:
					text = StringTable.StringTable.GetText(68404);
					break;
				case 22:
					text = StringTable.StringTable.GetText(68428);
					break;
				case 23:
					text = StringTable.StringTable.GetText(68484);
					break;
				case 24:
					text = StringTable.StringTable.GetText(68260);
					break;
			}
			text += number.ToString(StringTable.StringTable.GetText(120836));
			return text;
		}

		/// <summary>
		/// Maps a step from 1 to 24 to a fixed flag. Steps 1, 3, 4, 7, 9, 11, 13, 16, 17, 20, 22
		/// and 24 give true, and the other twelve steps in that range give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsEnabledForStep(int step)
		{
			// Any step outside 1 to 24, such as 0 or 25, keeps this default and returns true.
			bool result = true;
			switch (step)
			{
				case 1:
					result = true;
					break;
				case 2:
					result = false;
					break;
				case 3:
					result = true;
					break;
				case 4:
					result = true;
					break;
				case 5:
					result = false;
					break;
				case 6:
					result = false;
					break;
				case 7:
					result = true;
					break;
				case 8:
					result = false;
					break;
				case 9:
					result = true;
					break;
				case 10:
					result = false;
					break;
				case 11:
					result = true;
					break;
				case 12:
					result = false;
					break;
				case 13:
					result = true;
					break;
				case 14:
					result = false;
					break;
				case 15:
					result = false;
					break;
				case 16:
					result = true;
					break;
				case 17:
					result = true;
					break;
				case 18:
					result = false;
					break;
				case 19:
					result = false;
					break;
				case 20:
					result = true;
					break;
				case 21:
					result = false;
					break;
				case 22:
					result = true;
					break;
				case 23:
					result = false;
					break;
				case 24:
					result = true;
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs a fixed series of stored commands through ExecuteNonQuery2, chosen by the selected
		/// software. The gating matches ResetPeriodRecords: two always, one unless Coin, five
		/// unless Bourse or Coin, and one only for AS.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogSoftwareNotices()
		{
			AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(120854));
			AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(120896));
			// Coin skips this command and the block of five below, so Coin runs only the first
			// two.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Coin)
			{
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(120946));
			}
			// Bourse reaches the command above but not this block, giving three commands in all.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Bourse && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Coin)
			{
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(120994));
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(121038));
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(121088));
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(121132));
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(121184));
			}
			// AS passes every earlier check as well, so it runs all nine commands.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(121232));
			}
		}

		/// <summary>
		/// Reads a single value from the first row of a stored query and returns it as a double. It
		/// returns 0.0 when there are no rows or when the column is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double ReadTotalBalance()
		{
			string cmdText = StringTable.StringTable.GetText(121276);
			double result = 0.0;
			// The inherited connection must already be open, because ExecuteReader does not open
			// it.
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			if (oleDbDataReader.HasRows)
			{
				oleDbDataReader.Read();
				// A database null becomes an empty string through ToString, so a null total leaves
				// the result at 0.0 and double.Parse is not reached.
				if (oleDbDataReader[StringTable.StringTable.GetText(119684)].ToString() != "")
				{
					// double.Parse uses the current culture, so the text must match that culture's
					// number format.
					result = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(119684)].ToString());
				}
			}
			oleDbDataReader.Close();
			return result;
		}

		/// <summary>
		/// Runs up to nine stored statements, each taking the same single date parameter. The set
		/// of statements depends on the selected software, with the same gating as
		/// LogSoftwareNotices.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ResetPeriodRecords(DateTime date)
		{
			string cmdText = StringTable.StringTable.GetText(121452);
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			// OleDb binds parameters by position, not by name, so this one value fills the
			// statement's only placeholder whatever name the table supplies.
			oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
			oleDbCommand.ExecuteNonQuery();
			cmdText = StringTable.StringTable.GetText(121540);
			oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
			oleDbCommand.ExecuteNonQuery();
			// Everything except Coin runs this third statement.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Coin)
			{
				cmdText = StringTable.StringTable.GetText(121644);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
			}
			// Bourse and Coin both skip these five statements.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Bourse && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Coin)
			{
				cmdText = StringTable.StringTable.GetText(121744);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
				cmdText = StringTable.StringTable.GetText(121836);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
				cmdText = StringTable.StringTable.GetText(121940);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
				cmdText = StringTable.StringTable.GetText(122032);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
				cmdText = StringTable.StringTable.GetText(122140);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
			}
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText = StringTable.StringTable.GetText(122240);
				oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
				oleDbCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Copies each row returned for date into a new record dated one day later. A positive
		/// amount goes to one target, and a zero or negative amount goes to another after its sign
		/// is flipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PostDailyTransactions(DateTime date)
		{
			List<LedgerRow> list = new List<LedgerRow>();
			string cmdText = StringTable.StringTable.GetText(122332);
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();

			// All rows are buffered in the list first, because the inserts below need the shared
			// connection and cannot run while the reader is still open.
			while (oleDbDataReader.Read())
			{
				LedgerRow item = default(LedgerRow);
				// Each column is parsed from its text form, so a null or non-numeric value makes
				// int.Parse or double.Parse throw and stops the whole posting.
				item.AccountId = int.Parse(oleDbDataReader[StringTable.StringTable.GetText(78590)].ToString());
				item.Branch = int.Parse(oleDbDataReader[StringTable.StringTable.GetText(72614)].ToString());
				item.Location = int.Parse(oleDbDataReader[StringTable.StringTable.GetText(123858)].ToString());
				item.Amount = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(78610)].ToString());
				list.Add(item);
			}
			oleDbDataReader.Close();
			// Each counter starts from the value its scalar query returns. If the query or the
			// cast to int fails, the counter stays 0 and the first new id is 1.
			int positiveId = 0;
			try
			{
				positiveId = (int)AccessDatabase.ExecuteScalarQuery(StringTable.StringTable.GetText(123872));
			}
			catch
			{
			}
			int negativeId = 0;
			try
			{
				negativeId = (int)AccessDatabase.ExecuteScalarQuery(StringTable.StringTable.GetText(123940));
			}
			catch
			{
			}
			// Example: with starting ids 41 and 7 and amounts 100, -20, 0 and 30, the inserts are
			// positive id 42 with 100, negative id 8 with 20, negative id 9 with 0, and positive
			// id 43 with 30.
			for (int i = 0; i < list.Count; i++)
			{
				// The test is strictly greater than zero, so a zero amount goes to the negative
				// branch.
				if (list[i].Amount > 0.0)
				{
					positiveId++;
					cmdText = StringTable.StringTable.GetText(124020);
					oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
					// Parameters bind by position, so the order here, namely id, next-day date,
					// account, amount, fixed text, location and branch, must match the placeholder
					// order in the statement text.
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124386), positiveId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124404), date.AddDays(1.0));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), list[i].AccountId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124426), list[i].Amount);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124450), StringTable.StringTable.GetText(79256));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124472), list[i].Location);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72824), list[i].Branch);
					oleDbCommand.ExecuteNonQuery();
				}
				else
				{
					// Each branch increments its own counter, so ids in the two targets advance
					// independently.
					negativeId++;
					cmdText = StringTable.StringTable.GetText(124494);
					oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124926), negativeId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124950), date.AddDays(1.0));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), list[i].AccountId);
					// The amount is negated so this target stores a non-negative value; for
					// example, -20 is stored as 20.
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(124978), list[i].Amount * -1.0);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(125008), StringTable.StringTable.GetText(79256));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(125036), list[i].Location);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72824), list[i].Branch);
					oleDbCommand.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Builds a query from a base text plus software-specific fragments, reads account and
		/// amount for date, and inserts next-day records split by sign. Numbering works as in
		/// PostDailyTransactions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PostPeriodSummaries(DateTime date)
		{
			List<LedgerRow> list = new List<LedgerRow>();
			string cmdText = StringTable.StringTable.GetText(125064);
			// Finance, Accounting, AccountingPlus and AS add the first fragment; other selections
			// use only the base and the closing text.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Finance || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Accounting || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AccountingPlus || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(126488);
			}
			// Finance does not get this fragment, so for Finance the query has the base, the first
			// fragment and the closing text.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Accounting || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AccountingPlus || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(127172);
			}
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(128514);
			}
			// The closing fragment is always appended last, whichever fragments came before it.
			cmdText += StringTable.StringTable.GetText(129914);
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), date);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();

			while (oleDbDataReader.Read())
			{
				// Only AccountId and Amount are read here, so the other fields keep their default
				// value of zero.
				LedgerRow item = default(LedgerRow);
				item.AccountId = int.Parse(oleDbDataReader[StringTable.StringTable.GetText(78590)].ToString());
				item.Amount = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(78610)].ToString());
				list.Add(item);
			}
			oleDbDataReader.Close();
			int positiveId = 0;
			try
			{
				// As in PostDailyTransactions, a failed query or cast leaves the counter at 0, so
				// numbering starts at 1.
				positiveId = (int)AccessDatabase.ExecuteScalarQuery(StringTable.StringTable.GetText(130040));
			}
			catch
			{
			}
			int negativeId = 0;
			try
			{
				negativeId = (int)AccessDatabase.ExecuteScalarQuery(StringTable.StringTable.GetText(130124));
			}
			catch
			{
			}
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].Amount > 0.0)
				{
					positiveId++;
					cmdText = StringTable.StringTable.GetText(130200);
					oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
					// The parameter order here is id, account, next-day date, amount and fixed
					// text, which differs from the daily posting and must match this statement's
					// placeholders.
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(130562), positiveId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), list[i].AccountId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(130588), date.AddDays(1.0));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(130618), list[i].Amount);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(130650), StringTable.StringTable.GetText(79256));
					oleDbCommand.ExecuteNonQuery();
				}
				else
				{
					negativeId++;
					cmdText = StringTable.StringTable.GetText(130680);
					oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(131006), negativeId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), list[i].AccountId);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(131028), date.AddDays(1.0));
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(131054), list[i].Amount * -1.0);
					oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(131082), StringTable.StringTable.GetText(79256));
					oleDbCommand.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Builds a query from a base text and software-specific fragments, adds a filter ending in
		/// the account value, and returns the first row's column as a double. It returns 0.0 when
		/// there are no rows or the column is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetAccountBalance(int accountId)
		{
			string text = StringTable.StringTable.GetText(66412);
			// The value -1 switches to an alternate filter text and replaces the id with 0, so the
			// final text ends in that alternate text followed by 0.
			if (accountId == -1)
			{
				text = StringTable.StringTable.GetText(72842);
				accountId = 0;
			}
			double result = 0.0;
			string cmdText = StringTable.StringTable.GetText(131108);
			// Check gets this fragment, and Finance and Loan do not.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Accounting || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AccountingPlus || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Check || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(131978);
			}
			// This set differs from the one above: it adds Finance and Loan and drops Check.
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Accounting || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AccountingPlus || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Finance || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(132770);
			}
			// This fragment is added only for Loan or AS when the default filter text is still in
			// use, so a call with -1 leaves it out.
			if ((SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS) && text == StringTable.StringTable.GetText(66412))
			{
				cmdText += StringTable.StringTable.GetText(134336);
			}
			if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
			{
				cmdText += StringTable.StringTable.GetText(134998);
			}
			// The account id is added to the command text as digits, not as a parameter, after the
			// software fragments and the filter text.
			cmdText = cmdText + StringTable.StringTable.GetText(135298) + text + accountId.ToString();
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			if (oleDbDataReader.HasRows)
			{
				oleDbDataReader.Read();
				// As in ReadTotalBalance, an empty or null column leaves the result at 0.0.
				if (oleDbDataReader[StringTable.StringTable.GetText(105814)].ToString() != "")
				{
					result = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(105814)].ToString());
				}
			}
			oleDbDataReader.Close();
			return result;
		}

		/// <summary>
		/// Mutable value type filled field by field from default, so any field a method does not
		/// set stays 0 or 0.0.
		/// </summary>
		private struct LedgerRow
		{
			public int AccountId;

			public int Branch;

			public int Location;

			public double Amount;

			public int Tier;

			public double Discount;

			public int Priority;

			public double TaxRate;

			public int Group;

			public double Surcharge;
		}
	}
}
