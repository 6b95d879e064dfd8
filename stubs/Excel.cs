// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that no registry serves and
// that cannot run here. Only the types and members that Form1 names, with plain default bodies, so
// that the program builds and runs; no control of the window reaches them.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    // the members stand on _Application, as a member may not bear its own class's name
    public class _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public int Hwnd { get; }
        public Application Application { get { return (Application)this; } }
        public void Quit() { }
    }

    public class Application : _Application { }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook();
        }
        public Workbook Add(object Template) { return new Workbook(); }
        public void Close() { }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public void Save() { }
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Sheets
    {
        public object this[object Index] { get { return new Worksheet(); } }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
        public Range get_Range(object Cell1, object Cell2) { return new Range(); }
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local) { }
    }

    public class Range
    {
        public object this[object RowIndex, object ColumnIndex] { get { return null; } set { } }
        public object Value2 { get; set; }
        public Range EntireColumn { get { return this; } }
        public Font Font { get; } = new Font();
        public void AutoFit() { }
    }

    public class Font
    {
        public object Bold { get; set; }
    }
}
