// Stand-in for the FarPoint Spread control library, which no package registry serves. It keeps
// only the types and members the program's forms use, built on the framework's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FarPoint.Win
{
    public enum VisualStyles { Auto, On, Off }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SortIndicator { None, Ascending, Descending }
}

namespace FarPoint.Win.Spread.CellType
{
    public class BaseCellType { }

    public class CheckBoxCellType : BaseCellType { }

    public class NumberCellType : BaseCellType
    {
        /// <summary>
        /// DecimalPlaces, MaximumValue and MinimumValue are only held here; Spread's number cells
        /// round to the decimal places and refuse entries outside the range.
        /// </summary>
        public int DecimalPlaces { get; set; }
        public double MaximumValue { get; set; }
        public double MinimumValue { get; set; }
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.CellType;

    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum OperationMode { Normal, ReadOnly }

    public static class DefaultSkins
    {
        public const string Colorful2 = "Colorful2";
        public const string Professional1 = "Professional1";
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column, bool columnHeader)
        {
            Row = row;
            Column = column;
            ColumnHeader = columnHeader;
        }

        public int Row { get; }
        public int Column { get; }
        public bool ColumnHeader { get; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>Styling that is only held.</summary>
    public class StyleInfo
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public Font Font { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public string Parent { get; set; }
        public VisualStyles VisualStyles { get; set; }
    }

    public class Cell
    {
        private object objValue;
        private Color clrBackColor;
        private Color clrForeColor;

        /// <summary>Tells the sheet that the cell's shown value or colour changed.</summary>
        internal Action actChanged;

        public object Value { get { return objValue; } set { objValue = value; actChanged?.Invoke(); } }
        public Color BackColor { get { return clrBackColor; } set { clrBackColor = value; actChanged?.Invoke(); } }
        public Color ForeColor { get { return clrForeColor; } set { clrForeColor = value; actChanged?.Invoke(); } }
        public Font Font { get; set; }
        public IFormatProvider ParseFormatInfo { get; set; }
        public string ParseFormatString { get; set; }

        public void ResetBackColor() { BackColor = Color.Empty; }
        public void ResetForeColor() { ForeColor = Color.Empty; }
    }

    public class Cells
    {
        private readonly Func<int, int, Cell> getCell;

        internal Cells(Func<int, int, Cell> _getCell) { getCell = _getCell; }

        public Cell this[int row, int column] => getCell(row, column);
        public Cell Get(int row, int column) => getCell(row, column);
    }

    public class Column
    {
        public string Label { get; set; }
        /// <summary>
        /// Only Label, Width, Locked, AllowAutoSort and CellType reach the grid;
        /// HorizontalAlignment and Resizable are held without effect, while Spread applies them.
        /// </summary>
        public float Width { get; set; } = 60F;
        public bool Locked { get; set; }
        public bool AllowAutoSort { get; set; }
        public bool Resizable { get; set; } = true;
        public BaseCellType CellType { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public Model.SortIndicator SortIndicator { get; set; }
        public VisualStyles VisualStyles { get; set; }
    }

    public class Row
    {
        /// <summary>
        /// Height is only held and the grid's rows keep their own height, unlike Spread, where it
        /// sets the row's height.
        /// </summary>
        public float Height { get; set; }
        public VisualStyles VisualStyles { get; set; }
    }

    public class Columns
    {
        private readonly List<Column> listColumns = new List<Column>();

        public Column Default { get; } = new Column();
        public Column this[int column] => Get(column);

        public Column Get(int column)
        {
            while (listColumns.Count <= column)
                listColumns.Add(new Column());
            return listColumns[column];
        }
    }

    public class Rows
    {
        private readonly Dictionary<int, Row> dictRows = new Dictionary<int, Row>();

        public Row Default { get; } = new Row();

        public Row Get(int row)
        {
            if (!dictRows.ContainsKey(row))
                dictRows[row] = new Row();
            return dictRows[row];
        }
    }

    /// <summary>A header, footer or filter bar: cells by position and styling that is held.</summary>
    public class SheetArea
    {
        private readonly Dictionary<long, Cell> dictCells = new Dictionary<long, Cell>();

        public SheetArea()
        {
            Cells = new Cells((row, column) =>
            {
                long key = ((long)row << 32) | (uint)column;
                if (!dictCells.ContainsKey(key))
                    dictCells[key] = new Cell();
                return dictCells[key];
            });
        }

        public Cells Cells { get; }
        public Columns Columns { get; } = new Columns();
        public Rows Rows { get; } = new Rows();
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }

    /// <summary>
    /// One sheet: its rows of cells in display order, so a read by row index follows a sort.
    /// </summary>
    public class SheetView : ISupportInitialize
    {
        private readonly List<Cell[]> listRows = new List<Cell[]>();
        private int intColumnCount;

        internal event EventHandler Changed;
        internal event EventHandler CellChanged;

        public SheetView()
        {
            Cells = new Cells((row, column) => listRows[row][column]);
        }

        public Cells Cells { get; }
        public Columns Columns { get; private set; } = new Columns();
        public SheetArea ColumnHeader { get; private set; } = new SheetArea();
        public SheetArea RowHeader { get; private set; } = new SheetArea();
        public SheetArea ColumnFooter { get; private set; } = new SheetArea();
        public SheetArea FilterBar { get; private set; } = new SheetArea();
        public StyleInfo DefaultStyle { get; private set; } = new StyleInfo();
        public StyleInfo SheetCornerStyle { get; private set; } = new StyleInfo();
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; } = new StyleInfo();
        public StyleInfo FilterBarHeaderStyle { get; private set; } = new StyleInfo();
        public string SheetName { get; set; }
        public Model.ReferenceStyle ReferenceStyle { get; set; }
        /// <summary>
        /// A skin set here is held without restyling the grid, unlike Spread, where applying a skin
        /// changes the sheet's look.
        /// </summary>
        public object ActiveSkin { get; set; }
        public int ActiveColumnIndex { get; set; }
        public int ActiveRowIndex { get; set; }
        public OperationMode OperationMode { get; set; }

        public int ColumnCount
        {
            get { return intColumnCount; }
            set
            {
                intColumnCount = value;
                for (int i = 0; i < listRows.Count; i++)
                {
                    Cell[] cells = listRows[i];
                    Array.Resize(ref cells, value);
                    listRows[i] = fillCells(cells);
                }
                OnChanged();
            }
        }

        public int RowCount
        {
            get { return listRows.Count; }
            set
            {
                if (value > listRows.Count)
                    AddRows(listRows.Count, value - listRows.Count);
                else if (value < listRows.Count)
                    RemoveRows(value, listRows.Count - value);
            }
        }

        /// <summary>
        /// Only the rows, column count, Columns and column header are reset; the row header,
        /// footer, filter bar and styles are kept, whereas Spread's Reset returns the whole sheet
        /// to its defaults.
        /// </summary>
        public void Reset()
        {
            listRows.Clear();
            intColumnCount = 0;
            Columns = new Columns();
            ColumnHeader = new SheetArea();
            OnChanged();
        }

        public void AddRows(int row, int count)
        {
            for (int i = 0; i < count; i++)
                listRows.Insert(row + i, fillCells(new Cell[intColumnCount]));
            OnChanged();
        }

        public void RemoveRows(int row, int count)
        {
            listRows.RemoveRange(row, count);
            OnChanged();
        }

        /// <summary>Clears values, and with dataOnly false also the cells' colours.</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            for (int r = row; r < row + rowCount; r++)
            {
                for (int c = column; c < column + columnCount; c++)
                {
                    listRows[r][c].Value = null;
                    if (!dataOnly)
                    {
                        listRows[r][c].ResetBackColor();
                        listRows[r][c].ResetForeColor();
                    }
                }
            }
            OnChanged();
        }

        /// <summary>Reorders the rows by one column's values; empty cells sort first.</summary>
        internal void SortRows(int column, bool ascending)
        {
            // Values are compared as text in ordinal order, so 10 sorts before 9, unlike Spread,
            // which compares numeric values as numbers.
            List<Cell[]> listSorted = listRows.OrderBy(cells => cells[column].Value?.ToString() ?? string.Empty, StringComparer.Ordinal).ToList();
            if (!ascending)
                listSorted.Reverse();
            listRows.Clear();
            listRows.AddRange(listSorted);
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { OnChanged(); }

        private Cell[] fillCells(Cell[] cells)
        {
            for (int i = 0; i < cells.Length; i++)
                if (cells[i] == null)
                    cells[i] = new Cell() { actChanged = () => CellChanged?.Invoke(this, EventArgs.Empty) };
            return cells;
        }
    }

    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly List<SheetView> listSheets = new List<SheetView>();
        private readonly FpSpread fpSpread;

        internal SheetViewCollection(FpSpread _fpSpread) { fpSpread = _fpSpread; }

        public SheetView this[int index] => listSheets[index];

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView sheet in sheets)
            {
                listSheets.Add(sheet);
                sheet.Changed += (sender, e) => fpSpread.SyncGrid();
                sheet.CellChanged += (sender, e) => fpSpread.Invalidate(true);
            }
            fpSpread.SyncGrid();
        }

        public IEnumerator<SheetView> GetEnumerator() => listSheets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => listSheets.GetEnumerator();
    }

    public class TitleInfo
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// Shows its active sheet (the first) in a virtual-mode DataGridView: header labels, cell
    /// values and colours. A check box column writes the person's tick back to the sheet; a click
    /// on a header of a column with AllowAutoSort sorts the sheet's rows.
    /// </summary>
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly DataGridView dgvSheet;
        private readonly Dictionary<int, bool> dictSortAscending = new Dictionary<int, bool>();

        public event CellClickEventHandler CellDoubleClick;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            dgvSheet = new DataGridView()
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersWidth = 30,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            dgvSheet.CellValueNeeded += (sender, e) => e.Value = cellAt(e.RowIndex, e.ColumnIndex)?.Value;
            dgvSheet.CellValuePushed += (sender, e) => { if (cellAt(e.RowIndex, e.ColumnIndex) != null) cellAt(e.RowIndex, e.ColumnIndex).Value = e.Value; };
            // A click on a check box cell ticks or clears it in the sheet at once.
            dgvSheet.CellClick += (sender, e) =>
            {
                Cell cell = cellAt(e.RowIndex, e.ColumnIndex);
                if (cell != null && dgvSheet.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && !isReadOnly(e.ColumnIndex))
                    cell.Value = !(cell.Value is bool blnTicked && blnTicked);
            };
            dgvSheet.CellFormatting += (sender, e) =>
            {
                Cell cell = cellAt(e.RowIndex, e.ColumnIndex);
                if (cell == null)
                    return;
                e.CellStyle.BackColor = cell.BackColor.IsEmpty ? ActiveSheet.DefaultStyle.BackColor : cell.BackColor;
                e.CellStyle.ForeColor = cell.ForeColor.IsEmpty ? ActiveSheet.DefaultStyle.ForeColor : cell.ForeColor;
            };
            dgvSheet.CellDoubleClick += (sender, e) =>
                CellDoubleClick?.Invoke(this, new CellClickEventArgs(e.RowIndex, e.ColumnIndex, e.RowIndex < 0));
            dgvSheet.ColumnHeaderMouseClick += (sender, e) =>
            {
                if (!ActiveSheet.Columns.Get(e.ColumnIndex).AllowAutoSort)
                    return;
                dictSortAscending[e.ColumnIndex] = !(dictSortAscending.ContainsKey(e.ColumnIndex) && dictSortAscending[e.ColumnIndex]);
                ActiveSheet.SortRows(e.ColumnIndex, dictSortAscending[e.ColumnIndex]);
            };
            Controls.Add(dgvSheet);
        }

        public SheetViewCollection Sheets { get; }
        /// <summary>
        /// This is always the first sheet and cannot be set, unlike Spread, whose active sheet can
        /// be changed.
        /// </summary>
        public SheetView ActiveSheet => Sheets[0];
        /// <summary>
        /// The title is held but never drawn, unlike Spread, which shows a visible title above the
        /// sheet.
        /// </summary>
        public TitleInfo TitleInfo { get; } = new TitleInfo();
        /// <summary>
        /// Both scroll bar policies are only held; the grid shows its scroll bars as it needs them,
        /// whereas Spread applies the policy.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }

        /// <summary>
        /// Does nothing here, so the active viewport never changes as it would in Spread.
        /// </summary>
        public void SetActiveViewport(int viewport, int row, int column) { }

        public void BeginInit() { }
        public void EndInit() { SyncGrid(); }

        private Cell cellAt(int row, int column)
        {
            if (row < 0 || column < 0 || row >= ActiveSheet.RowCount || column >= ActiveSheet.ColumnCount)
                return null;
            return ActiveSheet.Cells[row, column];
        }

        private bool isReadOnly(int column)
        {
            return ActiveSheet.Columns.Get(column).Locked || ActiveSheet.OperationMode == OperationMode.ReadOnly;
        }

        /// <summary>Brings the grid's columns, row count and shown values in line with the sheet.</summary>
        internal void SyncGrid()
        {
            if (dgvSheet == null || !Sheets.Any())
                return;
            SheetView sheet = ActiveSheet;
            if (dgvSheet.ColumnCount != sheet.ColumnCount || Enumerable.Range(0, sheet.ColumnCount).Any(c =>
                (sheet.Columns.Get(c).CellType is CheckBoxCellType) != (dgvSheet.Columns[c] is DataGridViewCheckBoxColumn)))
            {
                dgvSheet.Columns.Clear();
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    DataGridViewColumn column = sheet.Columns.Get(c).CellType is CheckBoxCellType
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dgvSheet.Columns.Add(column);
                }
            }
            for (int c = 0; c < sheet.ColumnCount; c++)
            {
                Column column = sheet.Columns.Get(c);
                dgvSheet.Columns[c].HeaderText = sheet.ColumnHeader.Cells.Get(0, c).Value?.ToString() ?? column.Label;
                dgvSheet.Columns[c].Width = (int)column.Width;
                dgvSheet.Columns[c].ReadOnly = isReadOnly(c) || dgvSheet.Columns[c] is DataGridViewCheckBoxColumn;
            }
            if (dgvSheet.RowCount != sheet.RowCount)
                dgvSheet.RowCount = sheet.RowCount;
            dgvSheet.Invalidate();
        }
    }
}
