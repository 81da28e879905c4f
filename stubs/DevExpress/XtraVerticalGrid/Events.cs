// Stand-in for DevExpress.XtraVerticalGrid.Events: the arguments and handlers of the VGridControl
// events (focus of rows and records, new records, record validation, value cell text).
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row, BaseRow oldRow) { Row = row; OldRow = oldRow; }
        public BaseRow Row { get; private set; }
        public BaseRow OldRow { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class IndexChangedEventArgs : EventArgs
    {
        public IndexChangedEventArgs(int newIndex, int oldIndex) { NewIndex = newIndex; OldIndex = oldIndex; }
        public int NewIndex { get; private set; }
        public int OldIndex { get; private set; }
    }
    public delegate void IndexChangedEventHandler(object sender, IndexChangedEventArgs e);

    public class RecordIndexEventArgs : EventArgs
    {
        public RecordIndexEventArgs(int recordIndex) { RecordIndex = recordIndex; }
        public int RecordIndex { get; private set; }
    }
    public delegate void RecordIndexEventHandler(object sender, RecordIndexEventArgs e);

    /// <summary>Raised before a changed record is posted; Valid = false keeps the user on it.</summary>
    public class ValidateRecordEventArgs : RecordIndexEventArgs
    {
        public ValidateRecordEventArgs(int recordIndex) : base(recordIndex) { Valid = true; ErrorText = ""; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRecordEventHandler(object sender, ValidateRecordEventArgs e);

    /// <summary>Raised after a record failed validation; ExceptionMode says what the grid does next.</summary>
    public class InvalidRecordExceptionEventArgs : RecordIndexEventArgs
    {
        public InvalidRecordExceptionEventArgs(int recordIndex, string errorText) : base(recordIndex)
        {
            ErrorText = errorText; WindowCaption = "Error"; ExceptionMode = ExceptionMode.DisplayError;
        }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
    }
    public delegate void InvalidRecordExceptionEventHandler(object sender, InvalidRecordExceptionEventArgs e);

    /// <summary>Raised for each value cell shown; CellText is the text the cell shows.</summary>
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, int recordIndex, object cellValue, string cellText)
        {
            Row = row; RecordIndex = recordIndex; CellValue = cellValue; CellText = cellText;
        }
        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public object CellValue { get; private set; }
        public string CellText { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}
