/*
 * Replaces the combo box's native list with a read-only DataGridView, wrapped in a UserControl and
 * shown through a ControlDropDown pop-up. Rows come either from SetData, which builds a string
 * DataTable and the base Items, or from a DataTable assigned to DataSource. Both reach the grid
 * through a BindingSource, so typed text can filter rows with a LIKE expression without altering
 * the table. Picking a row by click, Enter or Tab builds a ComboBoxItem and writes its display
 * text back into the box. The layout properties are read only when DataSource is assigned, so they
 * must be set before it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

// EasyMultiColumnComboBox 多列下拉列表控件
//版本：1.7.0.0
namespace ValdaLor.Controls
{
    /// <summary>
    /// 多列下拉列表控件
    /// </summary>
    public class EasyMultiColumnComboBox : System.Windows.Forms.ComboBox
    {
        #region 私有变量

        /// <summary>
        /// Index recorded after each selected-index change. OnTextChanged compares against it to
        /// decide whether to raise SelectedIndexChanged itself.
        /// </summary>
        int _oldSelectedIndex = -1;
        /// <summary>
        /// Fallback drop-down width used when no column widths are given. It is also the grid's
        /// first width.
        /// </summary>
        const int _minItemSize = 200;
        /// <summary>
        /// Pop-up that hosts myFormControl. Its Visible state is what DroppedDown reports, and
        /// WndProc and OnKeyDown test it to choose between opening and closing.
        /// </summary>
        readonly DropDownHosting2.ControlDropDown _myDropDown;//下拉框
        private DataGridView _myDataGridView;//表格
        private UserControl myFormControl;
        /// <summary>
        /// Set on every key press in OnKeyDown. OnTextChanged filters only while it is set and the
        /// box has focus, then clears it, so text written by code such as ClearDataSource does not
        /// start filtering. Cell clicks and OnDropDownClosed also clear it.
        /// </summary>
        bool _isDropDown;//是否下拉框

        /// <summary>
        /// Sits between _dataSource and the grid, so the filter applies to the view and leaves the
        /// table's rows untouched.
        /// </summary>
        BindingSource _currItemsBS;//数据源

        /// <summary>
        /// Sum of the column widths from SetWidth. CallDropDown adds 20 to it for the pop-up width.
        /// </summary>
        int _itemsWidth;//下拉框宽度
        DataTable _dataSource;
        string[] _sourceDataString;
        string[] _sourceDataHeader;
        string[] _columnWidth;
        /// <summary>
        /// Zero-based column position of the value. Like _displayColumnNo (default 1), it counts
        /// hidden columns and indexes both grid cells and table columns.
        /// </summary>
        int _displayColumnNo;
        int _valueColumnNo;
        int _maxDropDownHeight;
        bool _showHeader;
        GridLines _gridLine;
        /// <summary>
        /// Written only by SelectItem or the setter. It is null after Escape or when no usable row
        /// is picked, and is separate from the base SelectedItem.
        /// </summary>
        ComboBoxItem _selectedItem;
        #endregion

        #region 公开属性

        /// <summary>
        /// 数据源
        /// </summary>
        public new DataTable DataSource
        {
            get { return _dataSource; }
            set
            {
                // Each assignment rebuilds the columns, width and binding from the current layout
                // properties. Later changes to those properties take effect only on the next
                // assignment.
                _dataSource = value;
                ShowData();
            }
        }

        /// <summary>
        /// 显示列的字段名
        /// </summary>
        public string[] SourceDataString
        {
            get { return _sourceDataString; }
            set { _sourceDataString = value; }
        }

        /// <summary>
        /// 显示列的标题
        /// </summary>
        public string[] SourceDataHeader
        {
            get { return _sourceDataHeader; }
            set { _sourceDataHeader = value; }
        }

        /// <summary>
        /// 列宽度
        /// </summary>
        public string[] ColumnWidth
        {
            get { return _columnWidth; }
            set { _columnWidth = value; }
        }

        /// <summary>
        /// 显示文本所在列
        /// </summary>
        public int DisplayColumnNo
        {
            get { return _displayColumnNo; }
            set { _displayColumnNo = value; }
        }

        /// <summary>
        /// 值所在列
        /// </summary>
        public int ValueColumnNo
        {
            get { return _valueColumnNo; }
            set { _valueColumnNo = value; }
        }

        /// <summary>
        /// 下拉框最大高度
        /// </summary>
        public int MaxDropDownHeight
        {
            get { return _maxDropDownHeight; }
            set { _maxDropDownHeight = value; }
        }

        /// <summary>
        /// 是否显示标题行
        /// </summary>
        public bool ShowHeader
        {
            get { return _showHeader; }
            set { _showHeader = value; }
        }

        /// <summary>
        /// 表格线
        /// </summary>
        public GridLines GridLine
        {
            get { return _gridLine; }
            set { _gridLine = value; }
        }

        /// <summary>
        /// 选中项
        /// </summary>
        public new ComboBoxItem SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }

        /// <summary>
        /// 是否下拉
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool DroppedDown
        {
            // Reports the custom pop-up, not the native list.
            get { return _myDropDown.Visible; }
            set
            {
                _myDropDown.Visible = value;
                // The native list is forced shut whatever value is set. Setting true shows the
                // pop-up without the sizing done in CallDropDown.
                base.DroppedDown = false;
            }
        }

        /// <summary>
        /// 是否高亮匹配项
        /// </summary>
        public bool HighlightMatches { get; set; }

        /// <summary>
        /// These four hidden overrides keep the designer and editor from offering auto-complete and
        /// style settings. The constructor fixes them to DropDown style with auto-complete off, and
        /// the pop-up grid takes the place of both.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new AutoCompleteSource AutoCompleteSource
        {
            get { return base.AutoCompleteSource; }
            set { base.AutoCompleteSource = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get { return base.AutoCompleteCustomSource; }
            set { base.AutoCompleteCustomSource = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new AutoCompleteMode AutoCompleteMode
        {
            get { return base.AutoCompleteMode; }
            set { base.AutoCompleteMode = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            set { base.DropDownStyle = value; }
        }
        #endregion

        /// <summary>
        /// The order matters. The defaults must exist before InitDataGridView sizes the grid from
        /// them, and myFormControl must exist before the pop-up is built around it. The last call
        /// copies the starting font to the grid.
        /// </summary>
        public EasyMultiColumnComboBox()
        {
            #region 属性

            // The grid starts at 200 by 200 from these two values.
            _itemsWidth = _minItemSize;
            _displayColumnNo = 1;
            _maxDropDownHeight = 200;
            _showHeader = true;
            _gridLine = GridLines.Both;
            this.HighlightMatches = false;
            this.Font = new Font("宋体", 9);
            DropDownStyle = ComboBoxStyle.DropDown;
            AutoCompleteMode = AutoCompleteMode.None;
            #endregion
            InitDataGridView();
            _currItemsBS = new BindingSource();
            this.FontChanged += new EventHandler(this.EasyMultiColumnComboBox_FontChanged);
            // myFormControl is created by InitDataGridView above and becomes the pop-up's content.
            _myDropDown = new DropDownHosting2.ControlDropDown(this.myFormControl);
            // Called directly with nulls because the handler ignores its arguments.
            EasyMultiColumnComboBox_FontChanged(null, null);
        }

        #region 事件

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGridView()
        {
            // The grid is single-select by whole row, read-only and without row headers.
            // AutoGenerateColumns starts off, so only columns from InitColumns appear unless
            // SourceDataString is null.
            _myDataGridView = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeColumns = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                BackgroundColor = Color.White,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                Location = new Point(0, 0),
                MultiSelect = false,
                Name = "_myDataGridView",
                ReadOnly = true,
                RowHeadersVisible = false,
                RowHeadersWidth = 25,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                Size = new Size(this._itemsWidth, this._maxDropDownHeight),
                TabIndex = 0
            };

            _myDataGridView.DefaultCellStyle.Font = this.Font;
            _myDataGridView.CellClick += _myDataGridView_CellClick;
            _myDataGridView.CellMouseEnter += _myDataGridView_CellMouseEnter;
            _myDataGridView.KeyDown += _myDataGridView_KeyDown;
            // The grid is wrapped in a UserControl for the pop-up. Its size matches the grid here,
            // and CallDropDown resizes both together.
            this.myFormControl = new UserControl
            {
                Name = "myFormControl",
                Size = _myDataGridView.Size
            };
            this.myFormControl.Controls.Add(_myDataGridView);
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            // With no table, column setup is skipped, but the binding below still points at null
            // and the grid empties.
            if (this.DataSource != null)
            {
                // Detaches the grid before InitColumns clears and rebuilds its columns.
                _myDataGridView.DataSource = null;

                InitColumns();
                SetWidth();
                _myDataGridView.ColumnHeadersVisible = this.ShowHeader;
                // Maps each GridLines value to a border style. Any other value leaves the grid's
                // current style.
                switch (this._gridLine)
                {
                    case GridLines.None:
                        _myDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
                        break;
                    case GridLines.Vertical:
                        _myDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                        break;
                    case GridLines.Horizontal:
                        _myDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                        break;
                    case GridLines.Both:
                        _myDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                        break;
                }
            }
            // Drops any sort left from earlier data before the new table is bound.
            _currItemsBS.Sort = null;
            _currItemsBS.DataSource = this._dataSource;
            _myDataGridView.DataSource = this._currItemsBS;
            if (_myDataGridView.Rows.Count > 0)
            {
                // Preselects the first row, so Enter or Tab right after opening picks it.
                _myDataGridView.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 设置显示列
        /// </summary>
        private void InitColumns()
        {
            // Each field in SourceDataString becomes a column named "c_" plus the field. Its
            // header falls back to the field name when SourceDataHeader is null or shorter.
            if (this._sourceDataString != null)
            {
                _myDataGridView.AutoGenerateColumns = false;
                _myDataGridView.BorderStyle = BorderStyle.None;
                _myDataGridView.Columns.Clear();
                for (int i = 0; i < this._sourceDataString.Length; i++)
                {
                    DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn
                    {
                        Name = "c_" + _sourceDataString[i],
                        DataPropertyName = this._sourceDataString[i],
                        HeaderText = this._sourceDataHeader?.Length > i ? this._sourceDataHeader[i] : this._sourceDataString[i]
                    };
                    if (this._columnWidth?.Length > i)
                    {
                        // A width that fails to parse becomes 0 and hides the column. For example,
                        // {"80","0","abc"} gives one visible column of 80 and two hidden ones.
                        int.TryParse(this._columnWidth[i], out int width);
                        if (width == 0)
                        {
                            newColumn.Width = width;
                            newColumn.Visible = false;
                        }
                        else
                        {
                            newColumn.Width = width;
                            newColumn.Visible = true;
                        }
                    }
                    else
                    {
                        // Fields with no width entry get 100 and stay visible.
                        newColumn.Width = 100;
                        newColumn.Visible = true;
                    }
                    _myDataGridView.Columns.Add(newColumn);
                }
            }
            else
            {
                // Without field names, the grid creates one column per table column and widths are
                // not applied.
                _myDataGridView.AutoGenerateColumns = true;
                _myDataGridView.Columns.Clear();
            }
        }

        /// <summary>
        /// 设置宽度
        /// </summary>
        private void SetWidth()
        {
            // The drop-down width is the sum of the widths, e.g. {"80","0","120"} gives 200;
            // hidden columns add nothing. Without widths it keeps the default of 200.
            // Convert.ToInt32 throws on a non-numeric width, unlike the TryParse in InitColumns.
            this._itemsWidth = this._columnWidth == null ? _minItemSize : 0;
            if (this._columnWidth != null)
            {
                for (int i = 0; i < this._columnWidth.Length; i++)
                {
                    this._itemsWidth += Convert.ToInt32(this._columnWidth[i]);
                }
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        private void Filter()
        {
            // Any exception is swallowed, so bad input leaves the previous filter and widths in
            // place.
            try
            {
                FilterText(this.Text);
                SetWidthAfterFilter();
            }
            catch { }
        }

        /// <summary>
        /// 过滤后设置表格宽度
        /// </summary>
        private void SetWidthAfterFilter()
        {
            // Reapplies the InitColumns width rules by position after filtering. Width entries
            // beyond the grid's column count are skipped.
            if (_columnWidth == null)
                return;
            for (int i = 0; i < _columnWidth.Length; i++)
            {
                int.TryParse(_columnWidth[i], out int width);
                if (_myDataGridView.Columns.Count <= i)
                    continue;
                if (width == 0)
                {
                    _myDataGridView.Columns[i].Width = width;
                    _myDataGridView.Columns[i].Visible = false;
                }
                else
                {
                    _myDataGridView.Columns[i].Width = width;
                    _myDataGridView.Columns[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// 数据过滤
        /// </summary>
        /// <param name="value"></param>
        private void FilterText(string value)
        {
            try
            {
                // Blank or whitespace-only text, or a grid with no columns, clears the filter and
                // shows every row.
                if (value.Trim().Length > 0 && this._myDataGridView.Columns.Count > 0)
                {
                    string likeValue = EscapeLikeValue(value);
                    string filterText = "";
                    for (int i = 0; i < _myDataGridView.Columns.Count; i++)
                    {
                        // Only columns whose width parses above 0 are searched. For example,
                        // fields Code (80), Id (0) and Name (120) with text "ab" give "Code like
                        // '%ab%' or Name like '%ab%'". A non-numeric width, a null width array or
                        // more columns than widths throws into the catch below and keeps the old
                        // filter.
                        if (int.Parse(this._columnWidth[i]) > 0)
                            filterText += string.Format("{0} like '%{1}%' or ", _myDataGridView.Columns[i].DataPropertyName, likeValue);
                    }
                    // Cuts the trailing " or " (four characters). When no column is searched the
                    // string is empty, Substring throws, and the catch keeps the old filter.
                    string filters = filterText.Substring(0, filterText.Length - 4);
                    _currItemsBS.Filter = filters;
                }
                else
                    _currItemsBS.Filter = null;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 转义过滤表达式中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLikeValue(string value)
        {
            // Builds a literal for a DataColumn LIKE expression. The wildcard and bracket
            // characters * % [ ] are wrapped in brackets so they match themselves, and a single
            // quote is doubled so it stays inside the quoted literal. For example, "50%'s" becomes
            // "50[%]''s".
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 清除数据源
        /// </summary>
        private void ClearDataSource()
        {
            // Clears the selection, the text, the base Items and the current table's rows. The
            // table object itself is kept.
            _selectedItem = null;
            this.Text = "";
            this.Items.Clear();
            this.DataSource?.Clear();
        }

        /// <summary>
        ///  为下拉框设置列表数据源
        /// </summary>
        /// <param name="titles"></param>
        /// <param name="widths"></param>
        /// <param name="data"></param>
        public void SetData(string[] titles, string[] widths, string[,] data)
        {
            // Titles, widths and data columns must match in count. Otherwise it throws before
            // anything is cleared.
            if (titles.Length != widths.Length || titles.Length != data.GetLength(1))
                throw new Exception("参数数据数量不一致");
            ClearDataSource();
            // SourceDataString and titles are the same array, so the trimming below also changes
            // the field names the grid binds to. The caller's array is changed too.
            SourceDataString = titles;
            ColumnWidth = widths;
            int cols = titles.Length;
            int rows = data.GetLength(0);
            DataTable dsItems = new DataTable();
            DataColumn[] dcItems = new DataColumn[cols];
            for (int i = 0; i < cols; i++)
            {
                // Spaces inside a title become underscores, so the title can serve as a column
                // name in the filter expression. For example, " Unit Price " becomes "Unit_Price".
                titles[i] = titles[i].Trim().Replace(" ", "_");
                // Every column is a string, which the casts at 490 and 491 rely on.
                dcItems[i] = new DataColumn(titles[i]) { DataType = System.Type.GetType("System.String") };
                dsItems.Columns.Add(dcItems[i]);
            }
            this.Items.Clear();
            for (int i = 0; i < rows; i++)
            {
                DataRow row = dsItems.NewRow();
                ComboBoxItem item = new ComboBoxItem();
                for (int j = 0; j < cols; j++)
                {
                    row[j] = data[i, j];
                    item.ItemData.Add(data[i, j]);
                }
                dsItems.Rows.Add(row);
                // _displayColumnNo and _valueColumnNo must be below the column count, or the row
                // index throws. With the defaults 1 and 0, data needs at least two columns.
                item.Text = (string)row[this._displayColumnNo];
                item.Value = (string)row[this._valueColumnNo];
                this.Items.Add(item);
            }
            // Assigned last, so ShowData sees the new field names and widths.
            DataSource = dsItems;
        }
        #endregion

        #region 重载事件

        protected override void Dispose(bool disposing)
        {
            // The pop-up is disposed only on explicit disposal, not from a finalizer.
            if (disposing) _myDropDown.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Moving the control closes any open pop-up.
            DropDownClose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The pop-up tracks the control's width here, but CallDropDown overrides it with the
            // column width each time it opens.
            _myDropDown.Width = this.Width;
        }

        private void CallDropDown()
        {
            if (this.DesignMode) return;
            // If the native list is open, it is shut inside Begin/EndUpdate. The text and caret
            // selection are saved and restored around the close, so they are kept.
            if (base.DroppedDown)
            {
                //是否下拉框
                //将控件句柄更新至非下拉状态，执行触发事件（WndProc）程序
                base.BeginUpdate();
                string item = this.Text;
                int selectedStart = this.SelectionStart;
                int selectedLength = this.SelectionLength;
                base.DroppedDown = false;
                this.Text = item;
                this.Select(selectedStart, selectedLength);
                base.EndUpdate();
            }
            // Height is the row space capped at the maximum, plus the margins. For example, 30
            // rows of 22 with a cap of 200 and margins of 3 and 3 give min(200, 660) + 6 = 206,
            // and a header adds 22 more for 228.
            int itemSize = Math.Min(_maxDropDownHeight, _myDataGridView.RowCount * _myDataGridView.RowTemplate.Height) + base.Margin.Bottom + base.Margin.Top;
            if (ShowHeader) itemSize += _myDataGridView.RowTemplate.Height;
            _myDropDown.Height = itemSize;
            // A column total of 200 gives a 220-wide pop-up. The grid and its host are then
            // resized to match exactly.
            _myDropDown.Width = this._itemsWidth + 20;
            _myDataGridView.Size = _myDropDown.Size;
            myFormControl.Size = _myDropDown.Size;
            _myDropDown.ShowBelow(this, new Size());
        }

        private void DropDownClose()
        {
            // Does nothing when the pop-up is already hidden. Otherwise focus returns to the box
            // after closing.
            if (_myDropDown.Visible)
            {
                _myDropDown.Close();
                base.Focus();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // These two messages are handled here without calling base, so the native list never
            // opens from them. They toggle the pop-up instead.
            switch (m.Msg)
            {
                case 0x201:
                case 0x203:
                    if (_myDropDown.Visible)
                    {
                        DropDownClose();
                    }
                    else
                    {
                        // With nothing selected, the list opens filtered by the current text.
                        // Otherwise the filter is cleared so all rows show.
                        if (this.SelectedIndex < 0)
                            Filter();
                        else
                            _currItemsBS.Filter = null;
                        CallDropDown();
                    }

                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void _myDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cleared before SelectItem writes the text, so that write does not start filtering.
            _isDropDown = false;
            if (_myDataGridView.SelectedRows.Count > 0)
                SelectItem(_myDataGridView.SelectedRows[0]);
        }

        private void SelectItem(DataGridViewRow dataGridRow)
        {
            int index = -1;
            ComboBoxItem item = null;
            // A row is accepted only when both column positions are within its cells and the
            // display cell holds a value. A null row clears the selection, the text and
            // SelectedIndex.
            if (dataGridRow != null && dataGridRow.Cells.Count > this._displayColumnNo && dataGridRow.Cells.Count > this._valueColumnNo && dataGridRow.Cells[this._displayColumnNo].Value != null)
            {
                item = new ComboBoxItem
                {
                    Text = dataGridRow.Cells[this._displayColumnNo].Value.ToString(),
                    Value = dataGridRow.Cells[this._valueColumnNo].Value.ToString()
                };
                for (int i = 0; i < dataGridRow.Cells.Count; i++)
                {
                    item.ItemData.Add(dataGridRow.Cells[i].Value.ToString());
                }
                // Finds the first table row whose display and value match, by column position.
                // Duplicate pairs therefore map to the earliest row.
                for (int i = 0; i < DataSource.Rows.Count; i++)
                {
                    if (DataSource.Rows[i][this._displayColumnNo].ToString() == item.Text && DataSource.Rows[i][this._valueColumnNo].ToString() == item.Value)
                    {
                        index = i;
                        break;
                    }
                }
            }
            _selectedItem = item;
            this.Text = (_selectedItem == null) ? "" : _selectedItem.Text;
            this.Select(0, this.Text.Length);
            DropDownClose();
            // Items is filled only by SetData. When DataSource was assigned directly, Items is
            // empty and the index falls back to -1.
            this.SelectedIndex = index < this.Items.Count ? index : -1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab with the pop-up open takes the highlighted row before base processing handles
            // the key.
            if (keyData == Keys.Tab && _myDropDown.Visible)
            {
                SelectItem(_myDataGridView.SelectedRows.Count > 0 ? _myDataGridView.SelectedRows[0] : null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Marks the next text change as typed, for OnTextChanged.
            _isDropDown = true;
            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Enter:
                    // With no row selected the visible pop-up is closed and the selection cleared.
                    if (_myDropDown.Visible) SelectItem(_myDataGridView.SelectedRows.Count > 0 ? _myDataGridView.SelectedRows[0] : null);
                    this.Select(0, this.Text.Length);
                    base.Focus();
                    break;

                case Keys.Escape:
                    // Clears the selection and text, then closes the pop-up.
                    SelectItem(null);
                    _myDropDown.Close();
                    base.Focus();
                    break;

                case Keys.Down:
                    // Focus moves down the host chain into the grid.
                    _myDropDown.Focus();
                    myFormControl.Focus();
                    _myDataGridView.Focus();
                    Filter();
                    // The first Down opens the pop-up. A later Down moves the highlight from row 0
                    // to row 1.
                    if (!_myDropDown.Visible)
                    {
                        CallDropDown();
                    }
                    else if (_myDataGridView.Rows.Count > 1)
                    {
                        _myDataGridView.Rows[0].Selected = false;
                        _myDataGridView.Rows[1].Selected = true;
                        // CurrentCell is set to the first visible cell of row 1, because the grid
                        // rejects a hidden cell as the current cell.
                        for (int i = 0; i < _myDataGridView.Rows[1].Cells.Count; i++)
                        {
                            if (_myDataGridView.Rows[1].Cells[i].Visible)
                            {
                                _myDataGridView.CurrentCell = _myDataGridView.Rows[1].Cells[i];
                                break;
                            }
                        }
                    }
                    break;

                case Keys.Up:
                    _myDropDown.Close();
                    base.Focus();
                    break;

                // Unhandled keys go to base and skip the suppression below.
                default:
                    base.OnKeyDown(e);
                    return;
            }
            // Handled keys are marked handled and their key press is suppressed.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            _isDropDown = false;
            base.OnDropDownClosed(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Updated only here. The direct base call in OnTextChanged does not pass through this
            // override.
            _oldSelectedIndex = this.SelectedIndex;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs only for typed text while the box has focus.
            if (!_isDropDown || !this.Focused)
                return;
            this.Filter();
            bool flag = this._myDataGridView.Rows.Count != 0;
            // A single remaining row is selected at once and the pop-up closed. No rows also
            // closes it, and two or more open or resize it.
            if (this._myDataGridView.Rows.Count == 1)
            {
                SelectItem(this._myDataGridView.Rows[0]);
                flag = false;
            }
            if (flag)
            {
                CallDropDown();
            }
            else
            {
                DropDownClose();
            }
            // An emptied box also clears the selected index.
            if (this.Text == "")
            {
                this.SelectedIndex = -1;
            }
            if (this._oldSelectedIndex != this.SelectedIndex)
            {
                // Raises the event through the base method directly, so _oldSelectedIndex keeps
                // its earlier value.
                base.OnSelectedIndexChanged(EventArgs.Empty);
            }
            _isDropDown = false;
        }

        private void _myDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Hovering highlights the row under the pointer, so a click, Enter or Tab takes
                // that row.
                this._myDataGridView.Rows[e.RowIndex].Selected = true;
                this._myDataGridView.Rows[e.RowIndex].Selected = true;
            }
        }

        private void _myDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles Enter and Tab while the grid itself has focus, as it does after the Down
            // key. Escape clears the selection the same way as in OnKeyDown.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (this._myDataGridView.SelectedRows.Count > 0)
                {
                    SelectItem(this._myDataGridView.SelectedRows[0]);
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                SelectItem(null);
                e.Handled = true;
            }
        }

        private void EasyMultiColumnComboBox_FontChanged(object sender, EventArgs e)
        {
            // Keeps the grid font in step with the box. The cell style font set in
            // InitDataGridView keeps the starting font.
            this._myDataGridView.Font = this.Font;
        }
        #endregion
    }
}
