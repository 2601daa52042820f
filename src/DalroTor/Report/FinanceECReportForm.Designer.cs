using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValdaLor.Code;
using ValdaLor.Controls;
using System.Data.OleDb;

namespace DalroTor.Report {
	public class FinanceECReportForm : ValdaLor.Forms.LocalForm {
		List<string>    Columns =new List<string>();
		List<string[]>    RowColumn  =new List<string[]>();
		
		List<ReportRow>    listCustomer    =new List<ReportRow>();
		List<ReportRow>    listPersonWork    =new List<ReportRow>();
		List<ReportRow>    listUserFormat    =new List<ReportRow>();
		bool level1Asc    = true ;
		bool level2Asc    = true ;
		DocTypes DocType = DocTypes.Received;
		string tableName = StringTable.StringTable.GetText(78214);
		IContainer components = null;

		ToolStripButton btnPageSetup;
		ToolStripButton btnPrintPreview;
		ToolStripButton btnPrint;
		ToolStrip toolStrip1;
		ToolStripSeparator toolStripSeparator1;
		ToolStripButton btnCreate;
		ToolStripComboBox cmbPaperSize;
		SplitContainer splitContainer1;
		CheckedListBox lstFilteredColumns;
		WebBrowser webBrowser1;
		ToolStripButton btnExportExcel;
		SaveFileDialog sfdExcel;
		ToolStrip toolStrip2;
		ToolStripLabel lblPerson;
		ToolStripLabel lblFromDate;
		ToolStripLabel lblToDate;
		ToolStripLabel lblUser;
		EasyCompletionToolStripComboBox cboPerson;
		EasyCompletionToolStripComboBox cboUser;
		ToolStripButton btnPdf;
		ToolStripLabel lblFilterType;
		ToolStripComboBox cmbFilterType;
		ToolStripLabel lblReportType;
		ToolStripComboBox cmbOrientation;
		ValdaLor.ToolStripEasyDateTime cmbFromDate;
		ValdaLor.ToolStripEasyDateTime cmbToDate;
		ToolStripButton toolStripButton26;
		ToolStripLabel lblCustomer;
		EasyCompletionToolStripComboBox cboCustomer;
		GroupBox grpSort;
		TableLayoutPanel tlpCreateReport;
		Button btnSortLevel2;
		ComboBox cboLevel1;
		ComboBox cboLevel2;
		Button btnSortLevel1;
		Label lblSortColumn;
		Label lblSortOrder;
		Button btnCreateReport;
		StatusStrip statusStrip1;
		ToolStripButton toolStripButton23;
		ToolStripButton toolStripButton24;
		ToolStripButton toolStripButton17;
		ToolStripButton toolStripButton22;
		ToolTip toolTip1;
		ToolStripButton btnShowTools;

		protected bool Level1Ascending {
			get { return level1Asc; }
			set {
				level1Asc = value;
				btnSortLevel1.Image = value ? global::DalroTor.Properties.Resources.UpArrowImage() : global::DalroTor.Properties.Resources.DownArrowImage();
				toolTip1.SetToolTip( btnSortLevel1 , value ? StringTable.StringTable.GetText(33378)
				   : StringTable.StringTable.GetText(33392) );
			}
		}	

		protected bool Level2Ascending {
			get { return level2Asc; }
			set {
				level2Asc = value;
				btnSortLevel2.Image = value ? global::DalroTor.Properties.Resources.UpArrowImage() : global::DalroTor.Properties.Resources.DownArrowImage();
				toolTip1.SetToolTip( btnSortLevel2 , value ? StringTable.StringTable.GetText(33378)
				   : StringTable.StringTable.GetText(33392) );
			}
		}
	
		public FinanceECReportForm(DocTypes fm) {
			InitializeComponent();
			ValdaLor.Classes.ControlTools.SetFormFont(this)  ;
			ValdaLor.Code.Utils.EditCheckedListCurrency(ref lstFilteredColumns);
			btnCreateReport.Font   =ValdaLor.Classes.ControlTools.GetSoftwareFont();
			tlpCreateReport.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
			DocType = fm;
			
			switch(DocType) {
				case DocTypes.Received:
					this .Text =StringTable.StringTable.GetText(152488);
					tableName =StringTable.StringTable.GetText(78214);
					lstFilteredColumns.Items[2] =StringTable.StringTable.GetText(152518);
					break;
				case DocTypes.Pay:
					this .Text =StringTable.StringTable.GetText(151566);
					tableName =StringTable.StringTable.GetText(78204);
					lstFilteredColumns.Items[2] =StringTable.StringTable.GetText(152538);
					break;
			}
		}
	
		void FinanceReportLoad(object sender, EventArgs e)
		{
			cmbFilterType.SelectedIndex =0 ;
			if (ValdaLor.Code.Utils.DisplayData.PaperSize ==1)
				cmbPaperSize.SelectedIndex =1 ;
			else if (ValdaLor.Code.Utils.DisplayData.PaperSize ==2)
				cmbPaperSize.SelectedIndex =0 ;
			cmbOrientation.SelectedIndex = 0 ;
			cmbFromDate.Value = DateTime.Today.AddMonths(-1);
			cmbToDate.Value = DateTime.Today;
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage ==1) {
				cmbFromDate.UsePersianFormat =false ;
				cmbToDate.UsePersianFormat =false ;
			}
			for(int i=0 ; i < lstFilteredColumns.Items.Count ; i++) {
				lstFilteredColumns.SetItemChecked(i, true);
				if(i != 0) {
					cboLevel1.Items.Add(lstFilteredColumns.Items[i]);
					cboLevel2.Items.Add(lstFilteredColumns.Items[i]);
				}
			}
			cboUser.Items.Add(StringTable.StringTable.GetText(433640));
			cboCustomer.Items.Add(StringTable.StringTable.GetText(433674));
			cboPerson.Items.Add(StringTable.StringTable.GetText(433706));
			
			ValdaLor.Code.Utils.OpenConnection();
			string    s1 =StringTable.StringTable.GetText(433762);
			OleDbCommand    cmd =new OleDbCommand(s1 , Common.AccessDatabase.connection);
			OleDbDataReader    r =cmd.ExecuteReader();
			while(r.Read()) {
				ReportRow    cur =new ReportRow();
				cur.Id     =(int)r[StringTable.StringTable.GetText(159144)];
				cur.Name    =r[StringTable.StringTable.GetText(196292)].ToString();
				listCustomer .Add(cur);
				cboCustomer.Items.Add(cur);
			}
			r.Close();
			
			s1 =StringTable.StringTable.GetText(153108);
			cmd  =new OleDbCommand(s1 , Common.AccessDatabase.connection);
			r =cmd.ExecuteReader();
			while(r.Read()) {
				ReportRow    cur =new ReportRow();
				cur.Id     =(int)r[StringTable.StringTable.GetText(78590)];
				cur.Name    =r[StringTable.StringTable.GetText(153076)].ToString();
				if (ValdaLor.Code.Utils.DisplayData.ShowMobile ==2 && r[StringTable.StringTable.GetText(120442)].ToString() !="" ) {
					cur.Name    +=StringTable.StringTable.GetText(95334) +    r[StringTable.StringTable.GetText(120442)].ToString();
				}
				listPersonWork .Add(cur);
				cboPerson.Items.Add(cur);
			}
			r.Close();
			
			s1 =StringTable.StringTable.GetText(434146);
			cmd  =new OleDbCommand(s1 , Common.AccessDatabase.connection);
			r =cmd.ExecuteReader();
			while(r.Read()) {
				ReportRow    cur =new ReportRow();
				cur.Id     =(int)r[StringTable.StringTable.GetText(72614)];
				cur.Name    =r[StringTable.StringTable.GetText(153556)].ToString();
				listUserFormat   .Add(cur);
				cboUser.Items.Add(cur);
			}
			r.Close();
			
			ValdaLor.Classes.CustomSort    cu =ValdaLor.Classes.CustomSort.Get(this .Text);
			List<ValdaLor.Classes.CustomShow>    lsh =ValdaLor.Classes.CustomShow.GetList(this .Text);
			Common.AccessDatabase.connection.Close();
			
			cboUser.SelectedIndex =0 ;
			cboCustomer.SelectedIndex =0 ;
			cboPerson.SelectedIndex =0 ;
			
			SetSort(cu , lsh);
		}
		
		void SetSort(ValdaLor.Classes.CustomSort c, List<ValdaLor.Classes.CustomShow> l) {
			int i1 =1 ;
			int i2 =2 ;
			bool asc1 =true ;
			bool asc2 =true ;
			if(c != null) {
				int    k =cboLevel1.Items.IndexOf (c .Level1Name);
				if(k >= 0) {
					i1 = k;
				}
				asc1 = c.Level1Asc;
				k =cboLevel2.Items.IndexOf (c .Level2Name);
				if(k >= 0) {
					i2 = k;
				}
				asc2 = c.Level2Asc;
				if(c.UseCustomShow) {
					foreach(ValdaLor.Classes.CustomShow s in l) {
						k = lstFilteredColumns.Items.IndexOf(s.ColumnNameFa);
						if(k >= 0) {
							lstFilteredColumns.SetItemChecked(k , false) ;
						}
					}
				}
			}
			cboLevel1.SelectedIndex = i1;
			Level1Ascending = asc1;
			cboLevel2.SelectedIndex = i2;
			Level2Ascending = asc2;
		}
		
		string GetSort() {
			string s =StringTable.StringTable.GetText(403180);
			s +=GetFiled(cboLevel1 .Text);
			if(!Level1Ascending) {
				s +=StringTable.StringTable.GetText(403204);
			}
			s +=StringTable.StringTable.GetText(207712);
			s +=GetFiled(cboLevel2 .Text);
			if(!Level2Ascending) {
				s +=StringTable.StringTable.GetText(403204);
			}
			return s;
		}
		
		void btnPrintClick(object sender, EventArgs e) 
		{
			webBrowser1.ShowPrintDialog();
		}

		void btnPrintPreviewClick(object sender, EventArgs e) 
		{
			webBrowser1.ShowPrintPreviewDialog();
		}

		void btnPageSetupClick(object sender, EventArgs e) 
		{
			webBrowser1.ShowPageSetupDialog();
		}

		void btnCreateClick(object sender, EventArgs e) 
		{
			if (cmbOrientation.SelectedIndex ==0 )
				Btn_Create();
			else if (cmbOrientation.SelectedIndex ==1 )
				CreateReportByPerson();
			else if (cmbOrientation.SelectedIndex ==2 )
				CreateReportByUser();
		}
		
		void Btn_Create() {
			int i2=lstFilteredColumns.CheckedItems .Count;
			if(i2==0) {
				ValdaLor.Controls.MessageBoxFa.Show (StringTable.StringTable.GetText(434326),StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			else {
				DateTime? fromDt = cmbFromDate.Value;
				DateTime? toDt = cmbToDate.Value;

				Columns = new List<string>();
				RowColumn = new List<string[]>();
				string s1="";
				string s2="";
				if(cboCustomer.SelectedIndex >0) {
					try {
						ReportRow    cur =(ReportRow)cboCustomer.SelectedItem;
						s1=StringTable.StringTable.GetText(443906) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
						s2=StringTable.StringTable.GetText(443976) + cur.Name ;
					}
					catch {
					}
				}
				string s3="";
				string s4="";
				if(cboUser.SelectedIndex >0) {
					try {
						ReportRow    cur =(ReportRow)cboUser.SelectedItem;
						s3=StringTable.StringTable.GetText(444004) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
						s4=StringTable.StringTable.GetText(444046) + cur.Name ;
					}
					catch {
					}
				}
				string s5="";
				string s6="";
				if(cboPerson.SelectedIndex >0) {
					try {
						ReportRow    cur =(ReportRow)cboPerson.SelectedItem;
						s5=StringTable.StringTable.GetText(444068) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
						s6=StringTable.StringTable.GetText(444118) + cur.Name ;
					}
					catch {
					}
				}

				string hd=GetReportTitleFa()+s2+s6+s4;
				if(fromDt != null)
					hd+=StringTable.StringTable.GetText(444210)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(fromDt.Value));
				if(toDt != null)
					hd+=StringTable.StringTable.GetText(444236)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(toDt.Value));
				string[]    lst =new string[]{
					StringTable.StringTable.GetText(434398), StringTable.StringTable.GetText(2362)};
				bool defaultPaper=true ;
				if (cmbPaperSize.SelectedIndex ==1 ) {
					defaultPaper =false ;
				}
				foreach(object obj in lstFilteredColumns.CheckedItems) {
					Columns.Add(obj.ToString());
				}
				ValdaLor.Code.Utils.OpenConnection();
				string    s21 =StringTable.StringTable.GetText(556088) + GetBaseQuery() + StringTable.StringTable.GetText(556124)
					+	s3 +	s5 +	s1 +	StringTable.StringTable.GetText(445586) + GetSort();
				OleDbCommand    cmd =  ValdaLor.Code.Utils.GetDateCmd(s21,StringTable.StringTable.GetText(556146) , fromDt, toDt);
				OleDbDataReader    dr =cmd.ExecuteReader();
				
				double    d1 =0;
				bool isSingleCurr =true ;
				bool firstCurr =true ;
				string curr ="";
				int i=0;
				while ( dr.Read() ) {
					i ++;

					int k=0;
					string[]    rs =new string[lstFilteredColumns.Items .Count];
					rs[k++] = i.ToString();
					rs[k++] =PersianDateUtilities.DateFormatter.FormatDateWithTime(DateTime.Parse(dr[StringTable.StringTable.GetText(556172)].ToString()));
					rs[k++] =dr[StringTable.StringTable.GetText(556204)].ToString();
					rs[k++] =PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Parse(dr[StringTable.StringTable.GetText(556146)].ToString()));
					rs[k++] =PersianDateUtilities.DateFormatter.FormatDateInvariant(DateTime.Parse(dr[StringTable.StringTable.GetText(556226)].ToString()));
					rs[k++] =dr[StringTable.StringTable.GetText(153556)].ToString();
					rs[k++] =dr[StringTable.StringTable.GetText(196292)].ToString();
					rs[k++] =dr[StringTable.StringTable.GetText(153076)].ToString();
					rs[k++] =dr[StringTable.StringTable.GetText(556260)].ToString();
					rs[k++] =dr[StringTable.StringTable.GetText(441538)].ToString();
					rs[k++] =ValdaLor.Code.Utils.ToNumberString(double.Parse(dr[StringTable.StringTable.GetText(556286)].ToString()),true);
					int    j=0;
					string[]    fs =new string[Columns.Count];
					for(int p=0; p < lstFilteredColumns.Items.Count; p++) {
						if(lstFilteredColumns.GetItemChecked(p)) {
							fs[j] = rs[p];
							j ++;
						}
					}
					RowColumn.Add(fs);
					if(firstCurr) {
						curr =dr[StringTable.StringTable.GetText(441538)].ToString();
						firstCurr =false ;
					}
					if(curr != dr[StringTable.StringTable.GetText(441538)].ToString()) {
						isSingleCurr =false ;
					}
					d1 +=double.Parse(dr[StringTable.StringTable.GetText(556286)].ToString());
				}
				if(isSingleCurr && lstFilteredColumns.GetItemChecked(lstFilteredColumns.Items.Count-1) && i2 >1 ) {
					lst[1] = ValdaLor.Code.Utils.ToNumberString(d1,true);
				}
				else {
					lst=null;
				}
				dr.Close();
				Common.AccessDatabase.connection.Close();

				webBrowser1.Refresh();
				webBrowser1.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(hd,Columns,RowColumn,lst ,defaultPaper,null);
			}
		}
		
		void CreateReportByUser() {
			Columns =new List<string>();
			RowColumn =new List<string[]>();
			DateTime?    fromDt =cmbFromDate.Value;
			DateTime?    toDt =cmbToDate.Value;
			string    s2 ="";
			string    s3 ="";
			if(cboUser.SelectedIndex >0) {
				try {
					ReportRow    cur =(ReportRow)cboUser.SelectedItem;
					s2=StringTable.StringTable.GetText(444004) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
					s3=StringTable.StringTable.GetText(444046) + cur.Name ;
				}
				catch {
				}
			}
			bool defaultPaper=true ;
			if (cmbPaperSize.SelectedIndex ==1 ) {
				defaultPaper =false ;
			}
			string s1=StringTable.StringTable.GetText(556314) + s3;
			if(fromDt != null)
				s1+=StringTable.StringTable.GetText(444210)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(fromDt.Value));
			if(toDt != null)
				s1+=StringTable.StringTable.GetText(444236)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(toDt.Value));

			string[]    lst =new string[]{
				StringTable.StringTable.GetText(434398), StringTable.StringTable.GetText(2362)};
			
			ValdaLor.Code.Utils.OpenConnection();
			string    s4 =StringTable.StringTable.GetText(556370) + tableName + StringTable.StringTable.GetText(556396) + tableName
					+	StringTable.StringTable.GetText(556558) + tableName + StringTable.StringTable.GetText(556618)
					+	s2 +	StringTable.StringTable.GetText(556694);
			OleDbCommand    cmd =  ValdaLor.Code.Utils.GetDateCmd( s4 ,tableName + StringTable.StringTable.GetText(445596) , fromDt, toDt);
			OleDbDataReader    dr =cmd.ExecuteReader();
			
			Columns.Add(StringTable.StringTable.GetText(7698));
			Columns.Add(StringTable.StringTable.GetText(153646));
			Columns.Add(StringTable.StringTable.GetText(206840));
			Columns.Add(StringTable.StringTable.GetText(27620));
			
			double    d1 =0;
			bool isSingleCurr =true ;
			bool firstCurr =true ;
			string curr ="";
			int i=0;
			while ( dr.Read() ) {
				i ++;

				string[]    rs =new string[4];
				rs[0] = i.ToString();
				rs[1] = dr[StringTable.StringTable.GetText(153556)].ToString();
				rs[2] = dr[StringTable.StringTable.GetText(441538)].ToString();
				rs[3] = ValdaLor.Code.Utils.ToNumberString(double.Parse(dr[StringTable.StringTable.GetText(547454)].ToString()),true);
				int    j=0;
				string[]    fs =new string[Columns.Count];
				for(int p=0; p < 4; p++) {
					fs[j] = rs[p];
					j ++;
				}
				RowColumn.Add(fs);
				if(firstCurr) {
					curr =dr[StringTable.StringTable.GetText(441538)].ToString();
					firstCurr =false ;
				}
				if(curr !=dr[StringTable.StringTable.GetText(441538)].ToString()) {
					isSingleCurr =false ;
				}
				d1 +=double.Parse(dr[StringTable.StringTable.GetText(547454)].ToString());
			}
			if(isSingleCurr) {
				lst[1] = ValdaLor.Code.Utils.ToNumberString(d1,true);
			}
			else {
				lst=null;
			}
			dr.Close();
			Common.AccessDatabase.connection.Close();
			
			webBrowser1.Refresh();
			webBrowser1.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(s1,Columns,RowColumn,lst ,defaultPaper ,null);
		}
		
		void CreateReportByPerson() {
			Columns =new List<string>();
			RowColumn =new List<string[]>();
			DateTime?    fromDt =cmbFromDate.Value;
			DateTime?    toDt =cmbToDate.Value;
			string    s2 ="";
			string    s3 ="";
			if(cboCustomer.SelectedIndex >0) {
				try {
					ReportRow    cur =(ReportRow)cboCustomer.SelectedItem;
					s2=StringTable.StringTable.GetText(434500) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
					s3=StringTable.StringTable.GetText(443976) + cur.Name ;
				}
				catch {
				}
			}
			string s4="";
			string s5="";
			if(cboPerson.SelectedIndex >0) {
				try {
					ReportRow    cur =(ReportRow)cboPerson.SelectedItem;
					s4=StringTable.StringTable.GetText(444068) + cur.Id.ToString()+StringTable.StringTable.GetText(72864);
					s5=StringTable.StringTable.GetText(444118) + cur.Name ;
				}
				catch {
				}
			}
			bool defaultPaper=true ;
			if (cmbPaperSize.SelectedIndex ==1 ) {
				defaultPaper =false ;
			}
			string s1=StringTable.StringTable.GetText(556886) + s3 + s5;
			if(fromDt != null)
				s1+=StringTable.StringTable.GetText(444210)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(fromDt.Value));
			if(toDt != null)
				s1+=StringTable.StringTable.GetText(444236)+ PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(toDt.Value));

			string[]    lst =new string[]{
				StringTable.StringTable.GetText(434398), StringTable.StringTable.GetText(2362)};
			
			ValdaLor.Code.Utils.OpenConnection();
			string    s41 =StringTable.StringTable.GetText(556936) + tableName + StringTable.StringTable.GetText(557102) + tableName
					+	StringTable.StringTable.GetText(557230) + tableName + StringTable.StringTable.GetText(557292) + tableName
					+	StringTable.StringTable.GetText(557416) + s4 +	s2 +	StringTable.StringTable.GetText(557526);
			OleDbCommand    cmd =  ValdaLor.Code.Utils.GetDateCmd(s41,tableName + StringTable.StringTable.GetText(445596) , fromDt, toDt);
			OleDbDataReader    dr =cmd.ExecuteReader();
			
			Columns.Add(StringTable.StringTable.GetText(7698));
			Columns.Add(StringTable.StringTable.GetText(153610));
			Columns.Add(StringTable.StringTable.GetText(206840));
			Columns.Add(StringTable.StringTable.GetText(27620));
			
			double    d1 =0;
			bool isSingleCurr =true ;
			bool firstCurr =true ;
			string curr ="";
			int i=0;
			while ( dr.Read() ) {
				i ++;

				string[]    rs =new string[4];
				rs[0] = i.ToString();
				rs[1] = dr[StringTable.StringTable.GetText(153076)].ToString();
				rs[2] = dr[StringTable.StringTable.GetText(441538)].ToString();
				rs[3] = ValdaLor.Code.Utils.ToNumberString(double.Parse(dr[StringTable.StringTable.GetText(547454)].ToString()),true);
				int    j=0;
				string[]    fs =new string[Columns.Count];
				for(int p=0; p < 4; p++) {
					fs[j] = rs[p];
					j ++;
				}
				RowColumn.Add(fs);
				if(firstCurr) {
					curr =dr[StringTable.StringTable.GetText(441538)].ToString();
					firstCurr =false ;
				}
				if(curr !=dr[StringTable.StringTable.GetText(441538)].ToString()) {
					isSingleCurr =false ;
				}
				d1 +=double.Parse(dr[StringTable.StringTable.GetText(547454)].ToString());
			}
			if(isSingleCurr) {
				lst[1] = ValdaLor.Code.Utils.ToNumberString(d1,true);
			}
			else {
				lst=null;
			}
			dr.Close();
			Common.AccessDatabase.connection.Close();

			webBrowser1.Refresh();
			webBrowser1.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(s1,Columns,RowColumn,lst ,defaultPaper ,null);
		}

		void btnExportExcelClick(object sender, EventArgs e) 
		{
			if(webBrowser1.DocumentText == "" || Columns .Count ==0 ) 
				ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(441558),StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			else if(sfdExcel.ShowDialog() == DialogResult.OK) {
				ValdaLor.Code.Utils.ExportExcel(sfdExcel.FileName , Columns, RowColumn);
			}
		}

		void btnPdfClick(object sender, EventArgs e) 
		{
			if(webBrowser1.DocumentText == "") {
				ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(441616),StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			}
			else ValdaLor.Code.Utils.ExportPdf(webBrowser1);
		}
		
		void CmbFilterTypeSelectedIndexChanged(object sender, EventArgs e) {
			if(cmbFilterType.SelectedIndex >0) {
					DateTime?    _today =new DateTime?(DateTime.Today);
					DateTime?    today =new DateTime?(DateTime.Today);
					ValdaLor.Code.Utils.SetDates(cmbFilterType.SelectedIndex,
					                        ref _today , ref today);
					cmbFromDate.Value = _today;
					cmbToDate.Value = today;
			}
		}
		
		void CmbOrientationSelectedIndexChanged(object sender, EventArgs e) {
			if(cmbOrientation.SelectedIndex ==0 ) {
				cboCustomer.Enabled =true ;
				cboPerson.Enabled =true ;
				cboUser.Enabled =true ;
				splitContainer1 .Panel1.Enabled =true ;
			} else if(cmbOrientation.SelectedIndex ==1 ) {
				cboCustomer.Enabled =true ;
				cboPerson.Enabled =true ;
				cboUser.Enabled =false ;
				splitContainer1 .Panel1.Enabled =false ;
			} else {
				cboCustomer.Enabled =false ;
				cboPerson.Enabled =false ;
				cboUser.Enabled =true ;
				splitContainer1 .Panel1.Enabled =false ;
			}
		}
		
		void BtnFliterClick(object sender, EventArgs e) 
		{
			if(toolStrip2.Visible) {
				toolStrip2.Visible =false ;
				btnShowTools.Image =global::DalroTor.Properties.Resources.DownArrowImage();
			}
			else {
				toolStrip2.Visible =true ;
				btnShowTools.Image =global::DalroTor.Properties.Resources.UpArrowImage();
			}
		}
		
		void btnTogglePanelClick(object sender, EventArgs e) {
			if(splitContainer1 .Panel1Collapsed) {
				splitContainer1 .Panel1Collapsed =false ;
				splitContainer1.Panel1.Show();
				toolStripButton26 .Image =global::DalroTor.Properties.Resources.STNSXPlMje();
			} else {
				splitContainer1 .Panel1Collapsed =true;
				splitContainer1.Panel1.Hide();
				toolStripButton26 .Image =global::DalroTor.Properties.Resources.NgKHTsCNGB();
			}
		}
		
		string GetReportTitleFa() {
			string s="";
			switch(DocType) {
				case DocTypes.Received:
					s=StringTable.StringTable.GetText(152488);
					break;
				case DocTypes.Pay:
					s=StringTable.StringTable.GetText(151566);
					break;
			}
			return s;
		}

		string GetBaseQuery() {
			string    s1 =StringTable.StringTable.GetText(557812) + tableName + StringTable.StringTable.GetText(557870) + tableName
					+	StringTable.StringTable.GetText(557962) + tableName + StringTable.StringTable.GetText(558058) + tableName
					+	StringTable.StringTable.GetText(558304) + tableName + StringTable.StringTable.GetText(558386) + tableName
					+	StringTable.StringTable.GetText(558544) + tableName + StringTable.StringTable.GetText(559012) + tableName
					+	StringTable.StringTable.GetText(559070) + tableName + StringTable.StringTable.GetText(559184);
			return s1;
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		
		void ReportKeyDown(object sender, KeyEventArgs e) {
			if(e.Control && e.KeyCode == Keys.R) {
				btnCreateClick(sender , e);
			}
			if(e.Control && e.KeyCode == Keys.P) {
				webBrowser1.ShowPrintDialog();
			}
			if(e.Control && e.KeyCode == Keys.Q) {
				webBrowser1.ShowPrintPreviewDialog();
			}
			if(e.Control && e.KeyCode == Keys.X) {
				btnExportExcelClick(sender , e);
			}
			if(e.Control && e.KeyCode == Keys.T) {
				btnPdfClick(sender , e);
			}
		}

		void toolStripButton23_Click(object sender, EventArgs e) {
			for(int i=0 ; i < lstFilteredColumns.Items.Count; i++) {
				lstFilteredColumns.SetItemChecked(i, true);
			}
		}

		void toolStripButton24_Click(object sender, EventArgs e) {
			for(int i=0 ; i < lstFilteredColumns.Items.Count; i++) {
				lstFilteredColumns.SetItemChecked(i, false);
			}
		}

		void toolStripButton17_Click(object sender, EventArgs e) {
			List<ValdaLor.Classes.CustomShow>    lsh =ValdaLor.Classes.CustomShow.GetList(this .Text);
			for(int i=0 ; i < lstFilteredColumns.Items.Count; i++) {
				lstFilteredColumns.SetItemChecked(i, true);
			}
			foreach(ValdaLor.Classes.CustomShow s in lsh) {
				int k = lstFilteredColumns.Items.IndexOf(s.ColumnNameFa);
				if(k >= 0) {
					lstFilteredColumns.SetItemChecked(k , false) ;
				}
			}
		}

		void toolStripButton22_Click(object sender, EventArgs e) {
			ValdaLor.Classes.CustomSort    cu =ValdaLor.Classes.CustomSort.Get(this .Text);
			ValdaLor.Classes.CustomSort    cu2 =new ValdaLor.Classes.CustomSort(0, this .Text){
							Level1Name= cboLevel1.Text ,
							Level1Asc= Level1Ascending ,
							Level2Name= cboLevel2.Text ,
							Level2Asc= Level2Ascending ,
							UseCustomShow=true};
			if(cu == null) {
				cu2.ID =ValdaLor.Classes.CustomSort . Insert(cu2);
			} else {
				cu2 .ID =cu.ID;
				ValdaLor.Classes.CustomSort . Update(cu2);
			}
			List<ValdaLor.Classes.CustomShow>    lsh =new List<ValdaLor.Classes.CustomShow>();
			for(int i=0 ; i < lstFilteredColumns.Items.Count; i++) {
				if(lstFilteredColumns.GetItemChecked(i)) {
					continue ;
				}
				ValdaLor.Classes.CustomShow    cs =new ValdaLor.Classes.CustomShow();
				cs.FormName =this .Text;
				cs.ColumnNameFa =(string)lstFilteredColumns.Items[i];
				lsh.Add(cs);
			}
			ValdaLor.Classes.CustomShow.InsertGroup(this .Text, lsh);
			ValdaLor.Controls.MessageBoxFa.Show (StringTable.StringTable.GetText(441672) , StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
		}

		void btnSortLevel1_Click(object sender, EventArgs e) {
			Level1Ascending = !Level1Ascending;
		}
		
		void btnSortLevel2_Click(object sender, EventArgs e) {
			Level2Ascending = !Level2Ascending;
		}

		public string GetFiled(string name) {
			string    res ="";
			if(name == StringTable.StringTable.GetText(152402))
				res =StringTable.StringTable.GetText(556172);
			else if(name == StringTable.StringTable.GetText(152518) || name == StringTable.StringTable.GetText(152538))
				res =StringTable.StringTable.GetText(556204);
			else if(name == StringTable.StringTable.GetText(8590))
				res =StringTable.StringTable.GetText(556146);
			else if(name == StringTable.StringTable.GetText(151082))
				res =StringTable.StringTable.GetText(559460);
			else if(name == StringTable.StringTable.GetText(151348))
				res =StringTable.StringTable.GetText(153556);
			else if(name == StringTable.StringTable.GetText(431498))
				res =StringTable.StringTable.GetText(196292);
			else if(name == StringTable.StringTable.GetText(427910))
				res =StringTable.StringTable.GetText(153076);
			else if(name == StringTable.StringTable.GetText(152384))
				res =StringTable.StringTable.GetText(556260);
			else if(name == StringTable.StringTable.GetText(206840))
				res =StringTable.StringTable.GetText(441538);
			else if(name == StringTable.StringTable.GetText(27620))
				res =StringTable.StringTable.GetText(556286);
			return res;
		}

		void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FinanceECReportForm));
			this.btnPageSetup = new ToolStripButton();
			this.btnPrintPreview = new ToolStripButton();
			this.btnPrint = new ToolStripButton();
			this.toolStrip1 = new ToolStrip();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.cmbPaperSize = new ToolStripComboBox();
			this.btnCreate = new ToolStripButton();
			this.btnExportExcel = new ToolStripButton();
			this.btnPdf = new ToolStripButton();
			this.splitContainer1 = new SplitContainer();
			this.lstFilteredColumns = new CheckedListBox();
			this.statusStrip1 = new StatusStrip();
			this.toolStripButton23 = new ToolStripButton();
			this.toolStripButton24 = new ToolStripButton();
			this.toolStripButton17 = new ToolStripButton();
			this.toolStripButton22 = new ToolStripButton();
			this.grpSort = new GroupBox();
			this.tlpCreateReport = new TableLayoutPanel();
			this.btnSortLevel2 = new Button();
			this.cboLevel1 = new ComboBox();
			this.cboLevel2 = new ComboBox();
			this.btnSortLevel1 = new Button();
			this.lblSortColumn = new Label();
			this.lblSortOrder = new Label();
			this.btnCreateReport = new Button();
			this.webBrowser1 = new WebBrowser();
			this.sfdExcel = new SaveFileDialog();
			this.toolStrip2 = new ToolStrip();
			this.toolStripButton26 = new ToolStripButton();
			this.lblReportType = new ToolStripLabel();
			this.cmbOrientation = new ToolStripComboBox();
			this.lblUser = new ToolStripLabel();
			this.cboUser = new EasyCompletionToolStripComboBox();
			this.lblCustomer = new ToolStripLabel();
			this.cboCustomer = new EasyCompletionToolStripComboBox();
			this.lblPerson = new ToolStripLabel();
			this.cboPerson = new EasyCompletionToolStripComboBox();
			this.lblFromDate = new ToolStripLabel();
			this.cmbFromDate = new ValdaLor.ToolStripEasyDateTime();
			this.lblToDate = new ToolStripLabel();
			this.cmbToDate = new ValdaLor.ToolStripEasyDateTime();
			this.lblFilterType = new ToolStripLabel();
			this.cmbFilterType = new ToolStripComboBox();
			this.toolTip1 = new ToolTip(this.components);
			this.btnShowTools = new ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.grpSort.SuspendLayout();
			this.tlpCreateReport.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPageSetup
			// 
			this.btnPageSetup.Image = global::DalroTor.Properties.Resources.PrintSetupImage();
			this.btnPageSetup.ImageTransparentColor = Color.Magenta;
			this.btnPageSetup.Name = StringTable.StringTable.GetText(411772);
			this.btnPageSetup.Size = new Size(101, 22);
			this.btnPageSetup.Text = StringTable.StringTable.GetText(441978);
			this.btnPageSetup.Click += new EventHandler(this.btnPageSetupClick);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Image = global::DalroTor.Properties.Resources.PrintPreviewImage();
			this.btnPrintPreview.ImageTransparentColor = Color.Magenta;
			this.btnPrintPreview.Name = StringTable.StringTable.GetText(411706);
			this.btnPrintPreview.Size = new Size(87, 22);
			this.btnPrintPreview.Text = StringTable.StringTable.GetText(442006);
			this.btnPrintPreview.ToolTipText = StringTable.StringTable.GetText(442028);
			this.btnPrintPreview.Click += new EventHandler(this.btnPrintPreviewClick);
			// 
			// btnPrint
			// 
			this.btnPrint.Image = global::DalroTor.Properties.Resources.PrintImage();
			this.btnPrint.ImageTransparentColor = Color.Magenta;
			this.btnPrint.Name = StringTable.StringTable.GetText(442068);
			this.btnPrint.Size = new Size(49, 22);
			this.btnPrint.Text = StringTable.StringTable.GetText(442112);
			this.btnPrint.ToolTipText = StringTable.StringTable.GetText(442122);
			this.btnPrint.Click += new EventHandler(this.btnPrintClick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.btnPrint,
				this.btnPrintPreview,
				this.btnPageSetup,
				this.toolStripSeparator1,
				this.cmbPaperSize,
				this.btnCreate,
				this.btnExportExcel,
				this.btnPdf,
				this.btnShowTools});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = StringTable.StringTable.GetText(411636);
			this.toolStrip1.Size = new Size(1249, 25);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = StringTable.StringTable.GetText(411636);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// cmbPaperSize
			// 
			this.cmbPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPaperSize.FlatStyle = FlatStyle.Standard;
			this.cmbPaperSize.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmbPaperSize.Items.AddRange(new object[] {
				StringTable.StringTable.GetText(2302),
				StringTable.StringTable.GetText(3168)});
			this.cmbPaperSize.Name = StringTable.StringTable.GetText(442150);
			this.cmbPaperSize.Size = new Size(75, 25);
			// 
			// btnCreate
			// 
			this.btnCreate.Image = global::DalroTor.Properties.Resources.ShowReportImage();
			this.btnCreate.ImageTransparentColor = Color.Magenta;
			this.btnCreate.Name = StringTable.StringTable.GetText(411660);
			this.btnCreate.Size = new Size(60, 22);
			this.btnCreate.Text = StringTable.StringTable.GetText(426504);
			this.btnCreate.ToolTipText = StringTable.StringTable.GetText(442190);
			this.btnCreate.Click += new EventHandler(this.btnCreateClick);
			// 
			// btnExportExcel
			// 
			this.btnExportExcel.Image = global::DalroTor.Properties.Resources.ExportExcelImage();
			this.btnExportExcel.ImageTransparentColor = Color.Magenta;
			this.btnExportExcel.Name = StringTable.StringTable.GetText(411920);
			this.btnExportExcel.Size = new Size(102, 22);
			this.btnExportExcel.Text = StringTable.StringTable.GetText(442222);
			this.btnExportExcel.ToolTipText = StringTable.StringTable.GetText(442252);
			this.btnExportExcel.Click += new EventHandler(this.btnExportExcelClick);
			// 
			// btnPdf
			// 
			this.btnPdf.Image = global::DalroTor.Properties.Resources.PdfImage();
			this.btnPdf.ImageTransparentColor = Color.Magenta;
			this.btnPdf.Name = StringTable.StringTable.GetText(412326);
			this.btnPdf.Size = new Size(92, 22);
			this.btnPdf.Text = StringTable.StringTable.GetText(442300);
			this.btnPdf.ToolTipText = StringTable.StringTable.GetText(442328);
			this.btnPdf.Click += new EventHandler(this.btnPdfClick);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 50);
			this.splitContainer1.Name = StringTable.StringTable.GetText(2244);
			this.splitContainer1.Panel1.Controls.Add(this.lstFilteredColumns);
			this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
			this.splitContainer1.Panel1.Controls.Add(this.grpSort);
			this.splitContainer1.Panel1.Controls.Add(this.btnCreateReport);
			this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
			this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
			this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
			this.splitContainer1.Size = new Size(1249, 375);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.TabIndex = 10;
			// 
			// lstFilteredColumns
			// 
			this.lstFilteredColumns.Dock = DockStyle.Fill;
			this.lstFilteredColumns.FormattingEnabled = true;
			this.lstFilteredColumns.Items.AddRange(new object[] {
				StringTable.StringTable.GetText(7698),
				StringTable.StringTable.GetText(152402),
				StringTable.StringTable.GetText(152518),
				StringTable.StringTable.GetText(8590),
				StringTable.StringTable.GetText(151082),
				StringTable.StringTable.GetText(151348),
				StringTable.StringTable.GetText(431498),
				StringTable.StringTable.GetText(427910),
				StringTable.StringTable.GetText(152384),
				StringTable.StringTable.GetText(206840),
				StringTable.StringTable.GetText(27620)});
			this.lstFilteredColumns.Location = new Point(0, 171);
			this.lstFilteredColumns.Name = StringTable.StringTable.GetText(33558);
			this.lstFilteredColumns.Size = new Size(200, 182);
			this.lstFilteredColumns.TabIndex = 10;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripButton23,
				this.toolStripButton24,
				this.toolStripButton17,
				this.toolStripButton22});
			this.statusStrip1.Location = new Point(0, 353);
			this.statusStrip1.Name = StringTable.StringTable.GetText(12156);
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.Size = new Size(200, 22);
			this.statusStrip1.TabIndex = 35;
			this.statusStrip1.Text = StringTable.StringTable.GetText(12156);
			// 
			// toolStripButton23
			// 
			this.toolStripButton23.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton23.Image = global::DalroTor.Properties.Resources.SelectAllImage();
			this.toolStripButton23.ImageTransparentColor = Color.Magenta;
			this.toolStripButton23.Name = StringTable.StringTable.GetText(12184);
			this.toolStripButton23.Size = new Size(23, 20);
			this.toolStripButton23.ToolTipText = StringTable.StringTable.GetText(12236);
			this.toolStripButton23.Click += new EventHandler(this.toolStripButton23_Click);
			// 
			// toolStripButton24
			// 
			this.toolStripButton24.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton24.Image = global::DalroTor.Properties.Resources.ClearAllImage();
			this.toolStripButton24.ImageTransparentColor = Color.Magenta;
			this.toolStripButton24.Name = StringTable.StringTable.GetText(12260);
			this.toolStripButton24.Size = new Size(23, 20);
			this.toolStripButton24.ToolTipText = StringTable.StringTable.GetText(12316);
			this.toolStripButton24.Click += new EventHandler(this.toolStripButton24_Click);
			// 
			// toolStripButton17
			// 
			this.toolStripButton17.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton17.Image = global::DalroTor.Properties.Resources.diNSwT0dFw();
			this.toolStripButton17.ImageTransparentColor = Color.Magenta;
			this.toolStripButton17.Name = StringTable.StringTable.GetText(442670);
			this.toolStripButton17.Size = new Size(23, 20);
			this.toolStripButton17.ToolTipText = StringTable.StringTable.GetText(33738);
			this.toolStripButton17.Click += new EventHandler(this.toolStripButton17_Click);
			// 
			// toolStripButton22
			// 
			this.toolStripButton22.Alignment = ToolStripItemAlignment.Right;
			this.toolStripButton22.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton22.Image = global::DalroTor.Properties.Resources.InvertSelectionImage();
			this.toolStripButton22.ImageTransparentColor = Color.Magenta;
			this.toolStripButton22.Name = StringTable.StringTable.GetText(442730);
			this.toolStripButton22.Size = new Size(23, 20);
			this.toolStripButton22.ToolTipText = StringTable.StringTable.GetText(442772);
			this.toolStripButton22.Click += new EventHandler(this.toolStripButton22_Click);
			// 
			// grpSort
			// 
			this.grpSort.AutoSize = true;
			this.grpSort.Controls.Add(this.tlpCreateReport);
			this.grpSort.Dock = DockStyle.Top;
			this.grpSort.Location = new Point(0, 60);
			this.grpSort.Name = StringTable.StringTable.GetText(442400);
			this.grpSort.Size = new Size(200, 111);
			this.grpSort.TabIndex = 34;
			this.grpSort.TabStop = false;
			this.grpSort.Text = StringTable.StringTable.GetText(442424);
			// 
			// tlpCreateReport
			// 
			this.tlpCreateReport.AutoSize = true;
			this.tlpCreateReport.ColumnCount = 2;
			this.tlpCreateReport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpCreateReport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
			this.tlpCreateReport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tlpCreateReport.Controls.Add(this.btnSortLevel2, 1, 2);
			this.tlpCreateReport.Controls.Add(this.cboLevel1, 0, 1);
			this.tlpCreateReport.Controls.Add(this.cboLevel2, 0, 2);
			this.tlpCreateReport.Controls.Add(this.btnSortLevel1, 1, 1);
			this.tlpCreateReport.Controls.Add(this.lblSortColumn, 0, 0);
			this.tlpCreateReport.Controls.Add(this.lblSortOrder, 1, 0);
			this.tlpCreateReport.Dock = DockStyle.Fill;
			this.tlpCreateReport.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.tlpCreateReport.Location = new Point(3, 17);
			this.tlpCreateReport.Margin = new Padding(1);
			this.tlpCreateReport.Name = StringTable.StringTable.GetText(442446);
			this.tlpCreateReport.Padding = new Padding(0, 3, 0, 3);
			this.tlpCreateReport.RowCount = 3;
			this.tlpCreateReport.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tlpCreateReport.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpCreateReport.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpCreateReport.Size = new Size(194, 91);
			this.tlpCreateReport.TabIndex = 23;
			// 
			// btnSortLevel2
			// 
			this.btnSortLevel2.Dock = DockStyle.Fill;
			this.btnSortLevel2.Image = global::DalroTor.Properties.Resources.UpArrowImage();
			this.btnSortLevel2.Location = new Point(1, 59);
			this.btnSortLevel2.Margin = new Padding(1);
			this.btnSortLevel2.Name = StringTable.StringTable.GetText(442470);
			this.btnSortLevel2.Size = new Size(48, 28);
			this.btnSortLevel2.TabIndex = 32;
			this.btnSortLevel2.UseVisualStyleBackColor = true;
			this.btnSortLevel2.Click += new EventHandler(this.btnSortLevel2_Click);
			// 
			// cboLevel1
			// 
			this.cboLevel1.Dock = DockStyle.Fill;
			this.cboLevel1.DropDownHeight = 300;
			this.cboLevel1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLevel1.DropDownWidth = 142;
			this.cboLevel1.FormattingEnabled = true;
			this.cboLevel1.IntegralHeight = false;
			this.cboLevel1.Location = new Point(51, 29);
			this.cboLevel1.Margin = new Padding(1);
			this.cboLevel1.Name = StringTable.StringTable.GetText(442492);
			this.cboLevel1.Size = new Size(142, 22);
			this.cboLevel1.TabIndex = 30;
			// 
			// cboLevel2
			// 
			this.cboLevel2.Dock = DockStyle.Fill;
			this.cboLevel2.DropDownHeight = 300;
			this.cboLevel2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLevel2.FormattingEnabled = true;
			this.cboLevel2.IntegralHeight = false;
			this.cboLevel2.Location = new Point(51, 59);
			this.cboLevel2.Margin = new Padding(1);
			this.cboLevel2.Name = StringTable.StringTable.GetText(442512);
			this.cboLevel2.Size = new Size(142, 22);
			this.cboLevel2.TabIndex = 29;
			// 
			// btnSortLevel1
			// 
			this.btnSortLevel1.Dock = DockStyle.Fill;
			this.btnSortLevel1.Image = global::DalroTor.Properties.Resources.UpArrowImage();
			this.btnSortLevel1.Location = new Point(1, 29);
			this.btnSortLevel1.Margin = new Padding(1);
			this.btnSortLevel1.Name = StringTable.StringTable.GetText(442532);
			this.btnSortLevel1.Size = new Size(48, 28);
			this.btnSortLevel1.TabIndex = 31;
			this.btnSortLevel1.UseVisualStyleBackColor = true;
			this.btnSortLevel1.Click += new EventHandler(this.btnSortLevel1_Click);
			// 
			// lblSortColumn
			// 
			this.lblSortColumn.Dock = DockStyle.Fill;
			this.lblSortColumn.Location = new Point(53, 3);
			this.lblSortColumn.Name = StringTable.StringTable.GetText(442554);
			this.lblSortColumn.Size = new Size(138, 25);
			this.lblSortColumn.TabIndex = 34;
			this.lblSortColumn.Text = StringTable.StringTable.GetText(442572);
			this.lblSortColumn.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblSortOrder
			// 
			this.lblSortOrder.AutoSize = true;
			this.lblSortOrder.Dock = DockStyle.Fill;
			this.lblSortOrder.Location = new Point(1, 4);
			this.lblSortOrder.Margin = new Padding(1);
			this.lblSortOrder.Name = StringTable.StringTable.GetText(442590);
			this.lblSortOrder.Size = new Size(48, 23);
			this.lblSortOrder.TabIndex = 35;
			this.lblSortOrder.Text = StringTable.StringTable.GetText(442610);
			this.lblSortOrder.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnCreateReport
			// 
			this.btnCreateReport.Dock = DockStyle.Top;
			this.btnCreateReport.Image = global::DalroTor.Properties.Resources.ApplyChangesImage();
			this.btnCreateReport.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCreateReport.Location = new Point(0, 0);
			this.btnCreateReport.Name = StringTable.StringTable.GetText(442624);
			this.btnCreateReport.Size = new Size(200, 60);
			this.btnCreateReport.TabIndex = 33;
			this.btnCreateReport.Text = StringTable.StringTable.GetText(442646);
			this.btnCreateReport.UseVisualStyleBackColor = true;
			this.btnCreateReport.Click += new EventHandler(this.btnCreateClick);
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Location = new Point(0, 0);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = StringTable.StringTable.GetText(3080);
			this.webBrowser1.Size = new Size(1045, 375);
			this.webBrowser1.TabIndex = 9;
			// 
			// sfdExcel
			// 
			this.sfdExcel.FileName = StringTable.StringTable.GetText(442374);
			this.sfdExcel.Filter = StringTable.StringTable.GetText(25368);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip2.Items.AddRange(new ToolStripItem[] {
				this.toolStripButton26,
				this.lblReportType,
				this.cmbOrientation,
				this.lblUser,
				this.cboUser,
				this.lblCustomer,
				this.cboCustomer,
				this.lblPerson,
				this.cboPerson,
				this.lblFromDate,
				this.cmbFromDate,
				this.lblToDate,
				this.cmbToDate,
				this.lblFilterType,
				this.cmbFilterType});
			this.toolStrip2.Location = new Point(0, 25);
			this.toolStrip2.Name = StringTable.StringTable.GetText(426582);
			this.toolStrip2.Size = new Size(1249, 25);
			this.toolStrip2.TabIndex = 11;
			this.toolStrip2.Text = StringTable.StringTable.GetText(426582);
			// 
			// toolStripButton26
			// 
			this.toolStripButton26.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton26.Image = global::DalroTor.Properties.Resources.STNSXPlMje();
			this.toolStripButton26.ImageTransparentColor = Color.Magenta;
			this.toolStripButton26.Name = StringTable.StringTable.GetText(442872);
			this.toolStripButton26.Size = new Size(23, 22);
			this.toolStripButton26.Click += new EventHandler(this.btnTogglePanelClick);
			// 
			// lblReportType
			// 
			this.lblReportType.Name = StringTable.StringTable.GetText(445802);
			this.lblReportType.Size = new Size(63, 22);
			this.lblReportType.Text = StringTable.StringTable.GetText(555912);
			// 
			// cmbOrientation
			// 
			this.cmbOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOrientation.DropDownWidth = 100;
			this.cmbOrientation.FlatStyle = FlatStyle.Standard;
			this.cmbOrientation.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmbOrientation.Items.AddRange(new object[] {
				StringTable.StringTable.GetText(555936),
				StringTable.StringTable.GetText(559516),
				StringTable.StringTable.GetText(559550)});
			this.cmbOrientation.Name = StringTable.StringTable.GetText(555986);
			this.cmbOrientation.Size = new Size(125, 25);
			this.cmbOrientation.SelectedIndexChanged += new EventHandler(this.CmbOrientationSelectedIndexChanged);
			// 
			// lblUser
			// 
			this.lblUser.Name = StringTable.StringTable.GetText(559588);
			this.lblUser.Size = new Size(45, 22);
			this.lblUser.Text = StringTable.StringTable.GetText(442922);
			// 
			// cboUser
			// 
			this.cboUser.DropDownWidth = 250;
			this.cboUser.FlatStyle = FlatStyle.Standard;
			this.cboUser.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboUser.HighlightMatches = false;
			this.cboUser.IntegralHeight = false;
			this.cboUser.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
			this.cboUser.Name = StringTable.StringTable.GetText(442938);
			this.cboUser.Size = new Size(120, 25);
			// 
			// lblCustomer
			// 
			this.lblCustomer.Name = StringTable.StringTable.GetText(426926);
			this.lblCustomer.Size = new Size(78, 22);
			this.lblCustomer.Text = StringTable.StringTable.GetText(442964);
			// 
			// cboCustomer
			// 
			this.cboCustomer.FlatStyle = FlatStyle.Standard;
			this.cboCustomer.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboCustomer.HighlightMatches = false;
			this.cboCustomer.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
			this.cboCustomer.Name = StringTable.StringTable.GetText(431518);
			this.cboCustomer.Size = new Size(120, 25);
			// 
			// lblPerson
			// 
			this.lblPerson.Name = StringTable.StringTable.GetText(426830);
			this.lblPerson.Size = new Size(45, 22);
			this.lblPerson.Text = StringTable.StringTable.GetText(442990);
			// 
			// cboPerson
			// 
			this.cboPerson.DropDownHeight = 300;
			this.cboPerson.DropDownWidth = 250;
			this.cboPerson.FlatStyle = FlatStyle.Standard;
			this.cboPerson.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboPerson.HighlightMatches = false;
			this.cboPerson.IntegralHeight = false;
			this.cboPerson.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
			this.cboPerson.Name = StringTable.StringTable.GetText(443002);
			this.cboPerson.Size = new Size(120, 25);
			// 
			// lblFromDate
			// 
			this.lblFromDate.Name = StringTable.StringTable.GetText(426606);
			this.lblFromDate.Size = new Size(44, 22);
			this.lblFromDate.Text = StringTable.StringTable.GetText(426764);
			// 
			// cmbFromDate
			// 
			this.cmbFromDate.BackColor = SystemColors.Window;
			this.cmbFromDate.CalendarRightToLeft = RightToLeft.Yes;
			this.cmbFromDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.cmbFromDate.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmbFromDate.ForeColor = SystemColors.WindowText;
			this.cmbFromDate.Name = StringTable.StringTable.GetText(426806);
			this.cmbFromDate.RightToLeft = RightToLeft.No;
			this.cmbFromDate.Size = new Size(100, 22);
			this.cmbFromDate.UsePersianFormat = true;
			// 
			// lblToDate
			// 
			this.lblToDate.Name = StringTable.StringTable.GetText(426730);
			this.lblToDate.Size = new Size(44, 22);
			this.lblToDate.Text = StringTable.StringTable.GetText(426864);
			// 
			// cmbToDate
			// 
			this.cmbToDate.BackColor = SystemColors.Window;
			this.cmbToDate.CalendarRightToLeft = RightToLeft.Yes;
			this.cmbToDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.cmbToDate.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmbToDate.ForeColor = SystemColors.WindowText;
			this.cmbToDate.Name = StringTable.StringTable.GetText(426906);
			this.cmbToDate.RightToLeft = RightToLeft.No;
			this.cmbToDate.Size = new Size(100, 22);
			this.cmbToDate.UsePersianFormat = true;
			// 
			// lblFilterType
			// 
			this.lblFilterType.Name = StringTable.StringTable.GetText(443032);
			this.lblFilterType.Size = new Size(61, 22);
			this.lblFilterType.Text = StringTable.StringTable.GetText(426960);
			// 
			// cmbFilterType
			// 
			this.cmbFilterType.AutoSize = false;
			this.cmbFilterType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFilterType.FlatStyle = FlatStyle.Standard;
			this.cmbFilterType.Font = new Font(StringTable.StringTable.GetText(3106), 9F);
			this.cmbFilterType.Items.AddRange(new object[] {
				StringTable.StringTable.GetText(427010),
				StringTable.StringTable.GetText(427026),
				StringTable.StringTable.GetText(427046),
				StringTable.StringTable.GetText(427068),
				StringTable.StringTable.GetText(427088),
				StringTable.StringTable.GetText(426786),
				StringTable.StringTable.GetText(426886),
				StringTable.StringTable.GetText(427108)});
			this.cmbFilterType.Name = StringTable.StringTable.GetText(427132);
			this.cmbFilterType.Size = new Size(80, 22);
			this.cmbFilterType.SelectedIndexChanged += new EventHandler(this.CmbFilterTypeSelectedIndexChanged);
			// 
			// btnShowTools
			// 
			this.btnShowTools.Alignment = ToolStripItemAlignment.Right;
			this.btnShowTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnShowTools.Image = global::DalroTor.Properties.Resources.UpArrowImage();
			this.btnShowTools.ImageScaling = ToolStripItemImageScaling.None;
			this.btnShowTools.ImageTransparentColor = Color.Magenta;
			this.btnShowTools.Name = StringTable.StringTable.GetText(418492);
			this.btnShowTools.Size = new Size(23, 22);
			this.btnShowTools.Click += new EventHandler(this.BtnFliterClick);
			// 
			// FinanceECReportForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1249, 425);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
			this.KeyPreview = true;
			this.Name = StringTable.StringTable.GetText(559606);
			this.Text = StringTable.StringTable.GetText(152488);
			this.Load += new EventHandler(this.FinanceReportLoad);
			this.KeyDown += new KeyEventHandler(this.ReportKeyDown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.grpSort.ResumeLayout(false);
			this.grpSort.PerformLayout();
			this.tlpCreateReport.ResumeLayout(false);
			this.tlpCreateReport.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private struct ReportRow {
			public int Id;
			public string Name;

			public override string ToString() {
				return Name;
			}
		}
  }
}
