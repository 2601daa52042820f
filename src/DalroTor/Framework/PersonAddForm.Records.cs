/*
 * Saves and checks the data entered on a person form against an Access database through OleDb,
 * with all SQL text, column names, parameter names and messages fetched from StringTable by
 * number. SaveRecords runs on the shared AccessDatabase.connection: it collects up to five table
 * names from one query, deletes their rows for the given ServiceID, then inserts new rows chosen
 * by the integer in SalaryBox. ValidateInputs serves the validation event for several controls and
 * flags empty or duplicate values. The handlers below it show or hide the bank and employment tabs
 * by person type, and copy or delete a photo file under the executable directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Common;
using SwaeoA7x5FVaEiLqbf;
namespace DalroTor.Framework
{
	public partial class PersonAddForm:ValdaLor.Forms.LocalForm
	{ 
		/// <summary>
		/// Opens the shared connection and closes it at the end, so it must not be called while
		/// another reader on AccessDatabase.connection is still open.
		/// </summary>
		private void SaveRecords(int ServiceID)
		{
			Utils.OpenConnection();
			double dcAmount=0;
			string rmbTable="";
			string qqTable="";
			string bankTable="";
			string dyTable="";
			string ysTable="";
			string torole=StringTable.StringTable.GetText(593994);
			OleDbCommand torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
			OleDbDataReader toroleread=torolecmd.ExecuteReader();
			// Each row is sorted by one column against five fixed values; a match stores another
			// column of that row into one of five table names, and a later matching row overwrites
			// an earlier one.
			while(toroleread.Read())
			{
				if(toroleread[StringTable.StringTable.GetText(594040)].ToString()==StringTable.StringTable.GetText(594060))
				{
					rmbTable=toroleread[StringTable.StringTable.GetText(594098)].ToString();
					// Only the row that fills rmbTable also supplies dcAmount, which is used later
					// only for the bankTable insert; Double.Parse throws if that column is not
					// numeric.
					dcAmount=Double.Parse(toroleread[StringTable.StringTable.GetText(46700)].ToString());
				}
				if(toroleread[StringTable.StringTable.GetText(594040)].ToString()==StringTable.StringTable.GetText(594114))
				{
					qqTable=toroleread[StringTable.StringTable.GetText(594098)].ToString();
				}
				if(toroleread[StringTable.StringTable.GetText(594040)].ToString()==StringTable.StringTable.GetText(594152))
				{
					bankTable=toroleread[StringTable.StringTable.GetText(594098)].ToString();
				}
				if(toroleread[StringTable.StringTable.GetText(594040)].ToString()==StringTable.StringTable.GetText(594204))
				{
					dyTable=toroleread[StringTable.StringTable.GetText(594098)].ToString();
				}
				if(toroleread[StringTable.StringTable.GetText(594040)].ToString()==StringTable.StringTable.GetText(594238))
				{
					ysTable=toroleread[StringTable.StringTable.GetText(594098)].ToString();
				}
			}
			// The reader must be closed before any further command runs on the same connection.
			toroleread.Close();
			// For each table name that was found, the existing rows for this ServiceID are deleted
			// first, so the inserts below replace them rather than add to them; a name left empty
			// skips both its delete and its insert.
			if(rmbTable!="")
			{
				torole=StringTable.StringTable.GetText(594280)+rmbTable+StringTable.StringTable.GetText(594368)+ServiceID.ToString();
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.ExecuteNonQuery();
			}
			if(qqTable!="")
			{
				torole=StringTable.StringTable.GetText(594280)+qqTable+StringTable.StringTable.GetText(594368)+ServiceID.ToString();
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.ExecuteNonQuery();
			}
			if(bankTable!="")
			{
				torole=StringTable.StringTable.GetText(594280)+bankTable+StringTable.StringTable.GetText(594368)+ServiceID.ToString();
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.ExecuteNonQuery();
			}
			if(dyTable!="")
			{
				torole=StringTable.StringTable.GetText(594280)+dyTable+StringTable.StringTable.GetText(594368)+ServiceID.ToString();
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.ExecuteNonQuery();
			}
			if(ysTable!="")
			{
				torole=StringTable.StringTable.GetText(594280)+ysTable+StringTable.StringTable.GetText(594368)+ServiceID.ToString();
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.ExecuteNonQuery();
			}
			torole=StringTable.StringTable.GetText(594404);
			torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
			int max=0;
			try
			{
				// If ExecuteScalar throws or returns null or DBNull, the cast fails and the empty
				// catch leaves max at 0, so new keys start from 1.
				max=(int)torolecmd.ExecuteScalar();
			}
			catch {};
			// This parse needs SalaryBox to hold an integer, which the SalaryBox branch of
			// ValidateInputs checks; otherwise int.Parse throws after the deletes above have
			// already run.
			int saveType=int.Parse(SalaryBox.Text);
			// saveType picks which tables get a row: 0 gives rmb and qq, 1 gives qq only, 2 gives
			// rmb only, anything above 2 gives rmb, qq and bank, and a negative value gives none
			// of these three.
			if(saveType==0)
			{
				if(rmbTable!="")
				{
					// max is raised before each insert, so every row gets the next key in turn;
					// with max 10, saveType 3 and all five names found, the keys go rmb 11, qq 12,
					// bank 13, dy 14, ys 15.
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),rmbTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
				if(qqTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),qqTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
			}
			else if(saveType==1)
			{
				if(qqTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),qqTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
			}
			else if(saveType==2)
			{
				if(rmbTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),rmbTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
			}
			else if(saveType>2)
			{
				if(rmbTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),rmbTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
				if(qqTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),qqTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
					torolecmd.ExecuteNonQuery();
				}
				if(bankTable!="")
				{
					max++;
					torole=StringTable.StringTable.GetText(594488);
					torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),bankTable);
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
					// Only the bank row carries a non-zero amount, dcAmount times saveType; for
					// example 150 with saveType 4 gives 600, while every other row gets 0.
					torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),dcAmount*saveType);
					torolecmd.ExecuteNonQuery();
				}
			}
			// The dy and ys rows are added whatever saveType is, as long as their table names were
			// found.
			if(dyTable!="")
			{
				max++;
				torole=StringTable.StringTable.GetText(594488);
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),dyTable);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
				torolecmd.ExecuteNonQuery();
			}
			if(ysTable!="")
			{
				max++;
				torole=StringTable.StringTable.GetText(594488);
				torolecmd=new OleDbCommand(torole,AccessDatabase.connection);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594728),max);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594750),ysTable);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176),ServiceID);
				torolecmd.Parameters.AddWithValue(StringTable.StringTable.GetText(594768),0);
				torolecmd.ExecuteNonQuery();
			}
			OleDbConnection closecon=AccessDatabase.connection;
			closecon.Close();
		}  
		/// <summary>
		/// Picks a branch by the validated control's name. Each branch sets PerformDefault to
		/// false, and on failure sets ErrorString and ValidateOK to false, and usually switches
		/// detailTabs to the page that holds the bad field.
		/// </summary>
		private void ValidateInputs(object sender, ValidateProEventArgs e) 
		{ 
			if(e.Control.Name==StringTable.StringTable.GetText(17044))
			{ 
				// An empty name fails at once; the duplicate check only runs when both CodeBox and
				// SurnameBox are blank, and it searches on the name with the other two fields as
				// empty strings.
				e.PerformDefault=false;if(NameBox.Text.Trim()=="")
				{ 
					detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(424794);
					e.ValidateOK=false;
				}
				else if(CodeBox.Text.Trim()==""&&SurnameBox.Text.Trim()=="")
				{if(AccessDatabase.RecordExistsByPairs(StringTable.StringTable.GetText(593860),StringTable.StringTable.GetText(120512),NameBox.Text.Trim(),StringTable.StringTable.GetText(120568),"",StringTable.StringTable.GetText(120442),"",StringTable.StringTable.GetText(78590),PersonId)==true)
					{ 
						detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(429608);
						e.ValidateOK=false;
					}
				}
			}
			else if(e.Control.Name==StringTable.StringTable.GetText(594796))
			{
				// A blank CodeBox is an error only when TitleText matches one of two values and
				// detailTabs has exactly four pages; otherwise, with SurnameBox blank, name and
				// code are checked together for a duplicate.
				e.PerformDefault=false;if((AppSession.TitleText==StringTable.StringTable.GetText(594828)||AppSession.TitleText==StringTable.StringTable.GetText(594844))&&detailTabs.TabCount==4&&CodeBox.Text.Trim()=="")
				{ 
					detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(424794);
					e.ValidateOK=false;
				}
				else if(SurnameBox.Text.Trim()=="")
				{if(AccessDatabase.RecordExistsByPairs(StringTable.StringTable.GetText(593860),StringTable.StringTable.GetText(120512),NameBox.Text.Trim(),StringTable.StringTable.GetText(120568),CodeBox.Text.Trim(),StringTable.StringTable.GetText(120442),"",StringTable.StringTable.GetText(78590),PersonId)==true)
					{ 
						detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(429608);
						e.ValidateOK=false;
					}
				}
			}
			else if(e.Control.Name==StringTable.StringTable.GetText(64122))
			{ 
				// Checks the full triple of name, code and surname, passing PersonId along with it
				// to RecordExistsByPairs.
				e.PerformDefault=false;if(AccessDatabase.RecordExistsByPairs(StringTable.StringTable.GetText(593860),StringTable.StringTable.GetText(120512),NameBox.Text.Trim(),StringTable.StringTable.GetText(120568),CodeBox.Text.Trim(),StringTable.StringTable.GetText(120442),SurnameBox.Text.Trim(),StringTable.StringTable.GetText(78590),PersonId)==true)
				{ 
					detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(594880);
					e.ValidateOK=false ;
				}
			}
			else if(e.Control.Name==StringTable.StringTable.GetText(595016))
			{ 
				// The full name must be non-empty and must not already exist, judged by
				// RecordExists with PersonId.
				e.PerformDefault=false;if(FullNameBox.Text.Trim()=="")
				{ 
					detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(424794);
					e.ValidateOK=false ;
				}
				else if(AccessDatabase.RecordExists(StringTable.StringTable.GetText(593860),StringTable.StringTable.GetText(196244),FullNameBox.Text.Trim(),StringTable.StringTable.GetText(78590),PersonId)==true)
				{ 
					detailTabs.SelectedIndex=0;e.ErrorString=StringTable.StringTable.GetText(595040);
					e.ValidateOK=false ;
				}
			}
			else if(e.Control.Name==StringTable.StringTable.GetText(595148))
			{ 
				// The salary field must be present and parse as an int, which is what SaveRecords
				// relies on when it reads saveType; failures jump to tab 2.
				e.PerformDefault=false;if(SalaryBox.Text.Trim()=="")
				{ 
					detailTabs.SelectedIndex=2;e.ErrorString=StringTable.StringTable.GetText(424794);
					e.ValidateOK=false ;
				}
				else
				{ 
					int i;if(!int.TryParse(SalaryBox.Text.Trim(),out i))
					{ 
						detailTabs.SelectedIndex=2;e.ErrorString=StringTable.StringTable.GetText(563858);
						e.ValidateOK=false ;
					}
				}
			}
			else if(e.Control.Name==StringTable.StringTable.GetText(595174))
			{
				// An empty website is accepted; a non-empty one must not already exist. This
				// branch leaves the selected tab unchanged.
				e.PerformDefault=false;if(WebsiteBox.Text.Trim()!=""&&AccessDatabase.RecordExists(StringTable.StringTable.GetText(593860),StringTable.StringTable.GetText(197746),WebsiteBox.Text.Trim(),StringTable.StringTable.GetText(78590),PersonId)==true)
				{ 
					e.ErrorString=StringTable.StringTable.GetText(595192);
					e.ValidateOK=false;
				}
			}
		} 
		/// <summary>
		/// Both tabs are removed and both boxes disabled first, then restored only when the
		/// selected person's Rank is 2, so changing type repeatedly never adds a tab twice.
		/// Re-added tabs go to the end of the tab list, bank first and then employment.
		/// </summary>
		private void OnPersonTypeChanged(object sender, EventArgs e)  
		{ 
			int id=Persons[PersonTypeCombo.SelectedIndex].Rank;
			detailTabs.TabPages.Remove(bankTab);
			detailTabs.TabPages.Remove(employmentTab);
			SalaryBox.Enabled=false;
			HeightBox.Enabled=false;
			if(id==2)
			{ 
				detailTabs.TabPages.Add(bankTab);
				detailTabs.TabPages.Add(employmentTab);
				SalaryBox.Enabled=true;
				HeightBox.Enabled=true;
			}
		} 
		private void OnBrowsePhotoClick(object sender, EventArgs e)  
		{ 
			// The chosen image is copied over any earlier copy at one fixed path under the
			// executable directory, and both the picture box and PhotoPath point at that copy, not
			// at the original file.
			if(photoDialog.ShowDialog()==DialogResult.OK)
			{ 
				File.Copy(photoDialog.FileName,AppSession.ExecutableDirectory+StringTable.StringTable.GetText(595304),true);
				PhotoPath=photoPictureBox.ImageLocation=AppSession.ExecutableDirectory+StringTable.StringTable.GetText(595304);
			}
		} 
		private void OnDeletePhotoClick(object sender, EventArgs e)  
		{ 
			// Only a Yes answer deletes anything. The file removed is built from PersonId between
			// two string-table parts, which is a different path from the one OnBrowsePhotoClick
			// writes. File.Delete does not throw when that file is absent, and the picture box
			// falls back to the default image with PhotoPath cleared.
			if(MessageBoxFa.Show(StringTable.StringTable.GetText(595342),StringTable.StringTable.GetText(2208),MessageBoxFaButtons.YesNo,MessageBoxFaIcon.Question)==MBFDialogResult.Yes)
			{
				File.Delete(AppSession.ExecutableDirectory+StringTable.StringTable.GetText(593972)+PersonId.ToString()+StringTable.StringTable.GetText(402164));
				photoPictureBox.Image=Properties.Resources.DefaultPhoto();
				PhotoPath="";
			}
		}
		void OnPickPhotoClick(object sender, EventArgs e) 
		{
		}
	}
}
