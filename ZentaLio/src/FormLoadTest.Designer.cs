namespace ZentaLio
{
    partial class FormLoadTest
    {
        private enum LOAD_TEST_COLUMNS
        {
            CHANNEL_COL = 0,
            CHANGE_COL,
            REFERENCE_VALUE_COL,
            LOAD_TEST_VALUE_COL,
            BASELINE_VALUE_COL,
            MAX_LOAD_TEST_COLUMNS
        };

        private enum LOAD_TEST_TYPE
        {
            TAKE_BASELINE_VALUES = 0,
            TAKE_REFERENCE_VALUES,
            TAKE_LOAD_TEST_VALUES
        };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Globalization.CultureInfo resources = new System.Globalization.CultureInfo("en-US", false);
            FarPoint.Win.Spread.CellType.NumberCellType cellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType cellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType cellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType cellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.label19 = new System.Windows.Forms.Label();
            this.editDoubleLoadTestChangeNotificationThreshold = new Iocomp.Instrumentation.Standard.EditDouble();
            this.displayStringReferenceValuesTimestamp = new Iocomp.Instrumentation.Standard.DisplayString();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTakeBaselineValues = new System.Windows.Forms.Button();
            this.btnTakeReferenceValues = new System.Windows.Forms.Button();
            this.btnLoadTest = new System.Windows.Forms.Button();
            this.fpSpreadLoadTestResults = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadLoadTestResults_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.timerLoadTestStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoadTestResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoadTestResults_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(12, 276);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(183, 13);
            this.label19.TabIndex = 783;
            this.label19.Text = "Change Notification Threshold:";
            // 
            // editDoubleLoadTestChangeNotificationThreshold
            // 
            ((Iocomp.Classes.EditBase)(this.editDoubleLoadTestChangeNotificationThreshold)).LoadingBegin();
            this.editDoubleLoadTestChangeNotificationThreshold.Location = new System.Drawing.Point(197, 272);
            this.editDoubleLoadTestChangeNotificationThreshold.Name = "editDoubleLoadTestChangeNotificationThreshold";
            ((Iocomp.Classes.EditBase)(this.editDoubleLoadTestChangeNotificationThreshold)).Size = new System.Drawing.Size(100, 20);
            this.editDoubleLoadTestChangeNotificationThreshold.TabIndex = 782;
            this.editDoubleLoadTestChangeNotificationThreshold.TextFormatting.Precision = 0;
            this.editDoubleLoadTestChangeNotificationThreshold.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.FixedDecimalPoints;
            this.editDoubleLoadTestChangeNotificationThreshold.ValueChanged += new Iocomp.Delegates.ValueDoubleEventHandler(this.editDoubleLoadTestChangeNotificationThreshold_ValueChanged);
            ((Iocomp.Classes.EditBase)(this.editDoubleLoadTestChangeNotificationThreshold)).LoadingEnd();
            //
            // displayStringReferenceValuesTimestamp
            //
            ((Iocomp.Classes.ControlBase)(this.displayStringReferenceValuesTimestamp)).LoadingBegin();
            this.displayStringReferenceValuesTimestamp.Location = new System.Drawing.Point(197, 244);
            this.displayStringReferenceValuesTimestamp.Name = "displayStringReferenceValuesTimestamp";
            ((Iocomp.Classes.ControlBase)(this.displayStringReferenceValuesTimestamp)).Size = new System.Drawing.Size(175, 22);
            this.displayStringReferenceValuesTimestamp.Value.AsString = "XXX";
            ((Iocomp.Classes.ControlBase)(this.displayStringReferenceValuesTimestamp)).LoadingEnd();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(43, 249);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 13);
            this.label2.TabIndex = 781;
            this.label2.Text = "Reference Values Taken:";
            // 
            // btnTakeBaselineValues
            // 
            this.btnTakeBaselineValues.AutoSize = true;
            this.btnTakeBaselineValues.Location = new System.Drawing.Point(12, 70);
            this.btnTakeBaselineValues.Name = "btnTakeBaselineValues";
            this.btnTakeBaselineValues.Size = new System.Drawing.Size(130, 23);
            this.btnTakeBaselineValues.TabIndex = 780;
            this.btnTakeBaselineValues.Text = "Take Baseline Values";
            this.btnTakeBaselineValues.UseVisualStyleBackColor = true;
            this.btnTakeBaselineValues.Visible = false;
            this.btnTakeBaselineValues.Click += new System.EventHandler(this.btnTakeBaselineValues_Click);
            // 
            // btnTakeReferenceValues
            // 
            this.btnTakeReferenceValues.AutoSize = true;
            this.btnTakeReferenceValues.Location = new System.Drawing.Point(12, 41);
            this.btnTakeReferenceValues.Name = "btnTakeReferenceValues";
            this.btnTakeReferenceValues.Size = new System.Drawing.Size(130, 23);
            this.btnTakeReferenceValues.TabIndex = 779;
            this.btnTakeReferenceValues.Text = "Take Reference Values";
            this.btnTakeReferenceValues.UseVisualStyleBackColor = true;
            this.btnTakeReferenceValues.Click += new System.EventHandler(this.btnTakeReferenceValues_Click);
            // 
            // btnLoadTest
            // 
            this.btnLoadTest.Location = new System.Drawing.Point(12, 12);
            this.btnLoadTest.Name = "btnLoadTest";
            this.btnLoadTest.Size = new System.Drawing.Size(130, 23);
            this.btnLoadTest.TabIndex = 778;
            this.btnLoadTest.Text = "Load Test";
            this.btnLoadTest.UseVisualStyleBackColor = true;
            this.btnLoadTest.Click += new System.EventHandler(this.btnLoadTest_Click);
            // 
            // fpSpreadLoadTestResults
            // 
            this.fpSpreadLoadTestResults.AccessibleDescription = "fpSpreadLoadTestResults, Sheet1, Row 0, Column 0, 1";
            this.fpSpreadLoadTestResults.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadLoadTestResults.Location = new System.Drawing.Point(168, 12);
            this.fpSpreadLoadTestResults.Name = "fpSpreadLoadTestResults";
            this.fpSpreadLoadTestResults.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadLoadTestResults_Sheet1});
            this.fpSpreadLoadTestResults.Size = new System.Drawing.Size(417, 135);
            this.fpSpreadLoadTestResults.TabIndex = 777;
            this.fpSpreadLoadTestResults.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadLoadTestResults_Sheet1.Reset();
            this.fpSpreadLoadTestResults_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadLoadTestResults_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadLoadTestResults_Sheet1.ColumnCount = 5;
            this.fpSpreadLoadTestResults_Sheet1.RowCount = 4;
            this.fpSpreadLoadTestResults_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(0, 0).ParseFormatInfo = ((System.IFormatProvider)(resources.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(0, 0).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(0, 0).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(0, 0).ParseFormatString = "n";
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(0, 0).Value = 1;
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(1, 0).ParseFormatInfo = ((System.IFormatProvider)(resources.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(1, 0).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(1, 0).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(1, 0).ParseFormatString = "n";
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(1, 0).Value = 2;
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(2, 0).ParseFormatInfo = ((System.IFormatProvider)(resources.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(2, 0).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(2, 0).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(2, 0).ParseFormatString = "n";
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(2, 0).Value = 3;
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(3, 0).ParseFormatInfo = ((System.IFormatProvider)(resources.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(3, 0).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpreadLoadTestResults_Sheet1.Cells.Get(3, 0).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(3, 0).ParseFormatString = "n";
            this.fpSpreadLoadTestResults_Sheet1.Cells.Get(3, 0).Value = 4;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Channel";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Deviation from\r\nReference";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Reference Reading";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Test Reading";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Baseline Reading";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.ColumnHeader.Rows.Get(0).Height = 49F;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(0).Label = "Channel";
            cellType1.DecimalPlaces = 0;
            cellType1.MaximumValue = 1E+07D;
            cellType1.MinimumValue = -1E+07D;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(1).CellType = cellType1;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(1).Label = "Deviation from\r\nReference";
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(1).Width = 108F;
            cellType2.DecimalPlaces = 0;
            cellType2.MaximumValue = 1E+07D;
            cellType2.MinimumValue = -1E+07D;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(2).CellType = cellType2;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(2).Label = "Reference Reading";
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(2).Width = 70F;
            cellType3.DecimalPlaces = 0;
            cellType3.MaximumValue = 1E+07D;
            cellType3.MinimumValue = -1E+07D;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(3).CellType = cellType3;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(3).Label = "Test Reading";
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(3).Width = 70F;
            cellType4.DecimalPlaces = 0;
            cellType4.MaximumValue = 1E+07D;
            cellType4.MinimumValue = -1E+07D;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(4).CellType = cellType4;
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(4).Label = "Baseline Reading";
            this.fpSpreadLoadTestResults_Sheet1.Columns.Get(4).Width = 70F;
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadLoadTestResults_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadLoadTestResults_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // Reset the reference style after loading to support formulas and custom names
            this.fpSpreadLoadTestResults_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // timerLoadTestStatus
            // 
            this.timerLoadTestStatus.Interval = 500;
            this.timerLoadTestStatus.Tick += new System.EventHandler(this.timerLoadTestStatus_Tick);
            // 
            // FormLoadTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 323);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.editDoubleLoadTestChangeNotificationThreshold);
            this.Controls.Add(this.displayStringReferenceValuesTimestamp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnTakeBaselineValues);
            this.Controls.Add(this.btnTakeReferenceValues);
            this.Controls.Add(this.btnLoadTest);
            this.Controls.Add(this.fpSpreadLoadTestResults);
            this.Name = "FormLoadTest";
            this.Text = "Load Test";
            this.Load += new System.EventHandler(this.FormLoadTest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoadTestResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoadTestResults_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label19;
        private Iocomp.Instrumentation.Standard.EditDouble editDoubleLoadTestChangeNotificationThreshold;
        private Iocomp.Instrumentation.Standard.DisplayString displayStringReferenceValuesTimestamp;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btnTakeBaselineValues;
        private System.Windows.Forms.Button btnTakeReferenceValues;
        private System.Windows.Forms.Button btnLoadTest;
        public FarPoint.Win.Spread.FpSpread fpSpreadLoadTestResults;
        private FarPoint.Win.Spread.SheetView fpSpreadLoadTestResults_Sheet1;
        private System.Windows.Forms.Timer timerLoadTestStatus;
    }
}
