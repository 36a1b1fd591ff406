// Stand-in for Excel's interop (Microsoft.Office.Interop.Excel) and Office's core enums (Microsoft.Office.Core).
// Excel is a host program and is not rebuilt: this plain stand-in keeps what the add-in sets, so that it can be
// read back, and prints one line for each change, so that a person running the add-in reads what Excel was told.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core {
    public enum MsoGradientStyle { msoGradientHorizontal }
    public enum MsoPresetGradientType { msoGradientMahogany }
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Interop.Excel {
    public enum XlListObjectSourceType { xlSrcRange }
    public enum XlYesNoGuess { xlYes }
    public enum XlConditionValueTypes { xlConditionValueLowestValue, xlConditionValueHighestValue, xlConditionValuePercent }
    public enum XlIconSet { xl3Symbols }
    public enum XlChartType {
        xl3DColumn, xl3DBarClustered, xl3DPieExploded, xlCylinderColClustered, xlConeColClustered, xlCylinderBarClustered, xlConeBarClustered
    }

    public class Application {
        public Workbook ActiveWorkbook { get; }
        public Window ActiveWindow { get; } = new Window();

        /// <summary>Excel starts with one workbook of one empty worksheet.</summary>
        public Application() {
            ActiveWorkbook = new Workbook(new Worksheet(this));
        }

        internal static void Print(string line) {
            Console.WriteLine(line);
        }
    }

    public class Window {
        public Chart ActiveChart { get; internal set; }
    }

    public class Workbook {
        public Sheets Worksheets { get; }
        public IconSets IconSets { get; } = new IconSets();

        internal Workbook(params Worksheet[] sheets) { Worksheets = new Sheets(sheets); }
    }

    public class Sheets {
        private readonly Worksheet[] sheets;
        internal Sheets(Worksheet[] sheets) { this.sheets = sheets; }
        /// <summary>
        /// Only a 1-based number picks a sheet here, while Excel's Worksheets also accepts a
        /// sheet's name, which this cast rejects.
        /// </summary>
        public object this[object Index] => sheets[(int)Index - 1];
    }

    public class Worksheet {
        internal readonly Application Application;
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int, int), object>();
        internal readonly Dictionary<(int Row, int Column), object> NumberFormats = new Dictionary<(int, int), object>();
        internal readonly Dictionary<string, FormatConditions> FormatConditions = new Dictionary<string, FormatConditions>();
        public ListObjects ListObjects { get; } = new ListObjects();
        public Shapes Shapes { get; }
        public Range Cells { get; }

        internal Worksheet(Application application) {
            Application = application;
            Shapes = new Shapes(application.ActiveWindow);
            Cells = new Range(this, 1, 1, Range.LastRow, Range.LastColumn);
        }

        /// <summary>
        /// Each argument must name a single cell such as "B3", while Excel also accepts a span such
        /// as "A1:C5" or a defined name, which Parse here fails on.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2) {
            var (top, left) = Range.Parse((string)Cell1);
            var (bottom, right) = Range.Parse(Cell2 as string ?? (string)Cell1);
            return new Range(this, top, left, bottom, right);
        }
    }

    public class Range {
        internal const int LastRow = 1048576, LastColumn = 16384;
        internal readonly Worksheet Sheet;
        internal readonly int Top, Left, Bottom, Right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right) { Sheet = sheet; Top = top; Left = left; Bottom = bottom; Right = right; }

        /// <summary>"B3" or "$B$3" as (row, column).</summary>
        internal static (int, int) Parse(string address) {
            string cell = address.Replace("$", "");
            int column = 0, i = 0;
            for (; char.IsLetter(cell[i]); i++) column = column * 26 + char.ToUpperInvariant(cell[i]) - 'A' + 1;
            return (int.Parse(cell.Substring(i)), column);
        }

        internal static string ColumnName(int column) {
            return column == 0 ? "" : ColumnName((column - 1) / 26) + (char)('A' + (column - 1) % 26);
        }

        private IEnumerable<(int, int)> Each() {
            for (int row = Top; row <= Bottom; row++)
                for (int column = Left; column <= Right; column++) yield return (row, column);
        }

        public string Address {
            get {
                // Gives relative addresses such as "B3" or "B:B", while Excel's Address gives
                // absolute ones such as "$B$3" or "$B:$B" by default.
                if (Top == 1 && Bottom == LastRow) return ColumnName(Left) + ":" + ColumnName(Right);
                string first = ColumnName(Left) + Top, last = ColumnName(Right) + Bottom;
                return first == last ? first : first + ":" + last;
            }
        }

        /// <summary>The cell at (RowIndex, ColumnIndex), counted from 1 at this range's top left cell.</summary>
        public object this[object RowIndex, object ColumnIndex] {
            get {
                int row = Top + (int)RowIndex - 1, column = Left + (int)ColumnIndex - 1;
                return new Range(Sheet, row, column, row, column);
            }
        }

        public object get_Value(object RangeValueDataType) {
            // Only the top left cell's value comes back, or null, while Excel returns a
            // two-dimensional array for a range of several cells.
            return Sheet.Values.TryGetValue((Top, Left), out object value) ? value : null;
        }

        public void set_Value(object RangeValueDataType, object value) {
            foreach (var cell in Each()) Sheet.Values[cell] = value;
            Application.Print(Address + " = " + value);
        }

        public object NumberFormat {
            // Reads the top left cell's format even when the cells' formats differ, while Excel
            // gives no single format for a mixed range.
            get { return Sheet.NumberFormats.TryGetValue((Top, Left), out object format) ? format : "General"; }
            set {
                foreach (var cell in Each()) Sheet.NumberFormats[cell] = value;
                Application.Print(Address + ".NumberFormat = " + value);
            }
        }

        /// <summary>
        /// Each Range object gets a fresh Font that is not stored on the cells, so a style set
        /// through one Range is not seen through another Range over the same cells, unlike Excel.
        /// </summary>
        public Font Font { get; } = new Font();
        /// <summary>The table that holds this range's top left cell, or null.</summary>
        public ListObject ListObject => Sheet.ListObjects.Overlapping(new Range(Sheet, Top, Left, Top, Left));
        public Range EntireColumn => new Range(Sheet, 1, Left, LastRow, Right);
        public FormatConditions FormatConditions {
            get {
                if (!Sheet.FormatConditions.ContainsKey(Address)) Sheet.FormatConditions[Address] = new FormatConditions(this);
                return Sheet.FormatConditions[Address];
            }
        }

        /// <summary>
        /// Selects nothing in this stub, while Excel makes the range the selection.
        /// </summary>
        public object Select() {
            return true;
        }

        public object AutoFit() {
            // Only prints here, while Excel resizes the columns to fit their contents.
            Application.Print("Columns " + Address + " autofit");
            return true;
        }

        /// <summary>
        /// This range grown, one row or column at a time, over every filled cell that touches it, side or corner,
        /// until an empty row and column surround it.
        /// </summary>
        public Range CurrentRegion {
            get {
                int top = Top, left = Left, bottom = Bottom, right = Right;
                for (bool grown = true; grown;) {
                    grown = false;
                    foreach (var cell in Sheet.Values.Where(v => v.Value != null && v.Value as string != "").Select(v => v.Key)) {
                        if (cell.Row < top - 1 || cell.Row > bottom + 1 || cell.Column < left - 1 || cell.Column > right + 1) continue;
                        if (cell.Row >= top && cell.Row <= bottom && cell.Column >= left && cell.Column <= right) continue;
                        top = Math.Min(top, cell.Row); bottom = Math.Max(bottom, cell.Row);
                        left = Math.Min(left, cell.Column); right = Math.Max(right, cell.Column);
                        grown = true;
                    }
                }
                return new Range(Sheet, top, left, bottom, right);
            }
        }
    }

    public class Font {
        public object FontStyle { get; set; }
        public object Size { get; set; }
    }

    public class ListObjects {
        private readonly List<ListObject> tables = new List<ListObject>();

        /// <summary>Excel lays no table over another: Add refuses a range that overlaps one.</summary>
        public ListObject Add(XlListObjectSourceType SourceType, object Source, object LinkSource, XlYesNoGuess XlListObjectHasHeaders, object Destination) {
            if (Overlapping((Range)Source) != null) throw new System.Runtime.InteropServices.COMException("A table cannot overlap another table.");
            var table = new ListObject((Range)Source, "Table" + (tables.Count + 1));
            tables.Add(table);
            return table;
        }

        internal ListObject Overlapping(Range range) {
            return tables.FirstOrDefault(table => table.Range.Top <= range.Bottom && range.Top <= table.Range.Bottom && table.Range.Left <= range.Right && range.Left <= table.Range.Right);
        }

        /// <summary>
        /// Finds a table by its name only, while Excel's ListObjects also accepts a 1-based number.
        /// </summary>
        public ListObject this[object Index] => tables.First(table => table.Name == (string)Index);
    }

    public class ListObject {
        private string name;
        private object tableStyle;
        public Range Range { get; }

        internal ListObject(Range range, string name) {
            Range = range;
            this.name = name;
        }

        public string Name { get { return name; } set { Application.Print("Table " + (name = value) + " = " + Range.Address); } }

        public object TableStyle { get { return tableStyle; } set { Application.Print(name + ".TableStyle = " + (tableStyle = value)); } }
    }

    /// <summary>The format conditions of one range, first evaluated first.</summary>
    public class FormatConditions {
        private readonly List<object> conditions = new List<object>();
        internal readonly Range Range;

        internal FormatConditions(Range range) { Range = range; }

        public object this[object Index] => conditions[(int)Index - 1];

        public object AddDatabar() {
            return Added(new Databar(this), "data bar");
        }

        public object AddIconSetCondition() {
            return Added(new IconSetCondition(this), "icon set");
        }

        private object Added(object condition, string kind) {
            conditions.Add(condition);
            Application.Print(Range.Address + ": " + kind + " added");
            return condition;
        }

        internal void SetFirstPriority(object condition) {
            conditions.Remove(condition);
            conditions.Insert(0, condition);
        }
    }

    public class Databar {
        private readonly FormatConditions owner;
        private bool showValue;
        public ConditionValue MinPoint { get; }
        public ConditionValue MaxPoint { get; }
        public object BarColor { get; }

        internal Databar(FormatConditions owner) {
            this.owner = owner;
            string name = owner.Range.Address + " data bar";
            MinPoint = new ConditionValue(name + " MinPoint");
            MaxPoint = new ConditionValue(name + " MaxPoint");
            BarColor = new FormatColor(name + " BarColor");
        }

        public bool ShowValue { get { return showValue; } set { Application.Print(owner.Range.Address + " data bar ShowValue = " + (showValue = value)); } }

        public void SetFirstPriority() {
            owner.SetFirstPriority(this);
            Application.Print(owner.Range.Address + " data bar is evaluated first");
        }
    }

    public class ConditionValue {
        private readonly string name;
        public XlConditionValueTypes Type { get; private set; }
        public object Value { get; private set; }

        internal ConditionValue(string name) { this.name = name; }

        public void Modify(XlConditionValueTypes newtype, object newvalue) {
            Type = newtype;
            Value = newvalue;
            Application.Print(name + " = " + newtype);
        }
    }

    public class FormatColor {
        private readonly string name;
        private object color, tintAndShade;

        internal FormatColor(string name) { this.name = name; }

        public object Color { get { return color; } set { Application.Print(name + " Color = " + (color = value)); } }

        public object TintAndShade { get { return tintAndShade; } set { Application.Print(name + " TintAndShade = " + (tintAndShade = value)); } }
    }

    public class IconSetCondition {
        private readonly FormatConditions owner;
        private IconSet iconSet;
        public IconCriteria IconCriteria { get; }

        internal IconSetCondition(FormatConditions owner) {
            this.owner = owner;
            IconCriteria = new IconCriteria(owner.Range.Address + " icon criterion ");
        }

        public IconSet IconSet { get { return iconSet; } set { Application.Print(owner.Range.Address + " icon set = " + (iconSet = value).ID); } }
    }

    public class IconSets {
        public IconSet this[object Index] => new IconSet((XlIconSet)Index);
    }

    public class IconSet {
        public XlIconSet ID { get; }
        internal IconSet(XlIconSet id) { ID = id; }
    }

    /// <summary>The thresholds of a 3-icon set: criterion 1 is the lowest band, 2 and 3 start the next.</summary>
    public class IconCriteria {
        private readonly IconCriterion[] criteria;

        internal IconCriteria(string name) { criteria = Enumerable.Range(1, 3).Select(index => new IconCriterion(name + index)).ToArray(); }

        public IconCriterion this[object Index] => criteria[(int)Index - 1];
    }

    public class IconCriterion {
        private readonly string name;
        private object value;
        private XlConditionValueTypes type;

        internal IconCriterion(string name) { this.name = name; }

        public object Value { get { return value; } set { Application.Print(name + " Value = " + (this.value = value)); } }

        public XlConditionValueTypes Type { get { return type; } set { Application.Print(name + " Type = " + (type = value)); } }
    }

    public class Shapes {
        private readonly Window window;
        internal Shapes(Window window) { this.window = window; }

        /// <summary>
        /// The chart type, position and size are ignored here, while Excel creates the chart with
        /// them.
        /// </summary>
        public Shape AddChart(object XlChartType, object Left, object Top, object Width, object Height) {
            Application.Print("Chart added");
            return new Shape(window, new Chart());
        }
    }

    public class Shape {
        private readonly Window window;
        private readonly Chart chart;

        internal Shape(Window window, Chart chart) {
            this.window = window;
            this.chart = chart;
        }

        /// <summary>Selecting the chart's shape makes it the window's active chart.</summary>
        public object Select(object Replace) {
            window.ActiveChart = chart;
            return true;
        }
    }

    public class Chart {
        private XlChartType chartType;
        private readonly ChartGroup group = new ChartGroup();
        public ChartArea ChartArea { get; } = new ChartArea();
        public Range SourceData { get; private set; }

        public XlChartType ChartType { get { return chartType; } set { Application.Print("ChartType = " + (chartType = value)); } }

        /// <summary>
        /// PlotBy is ignored here, while Excel plots by rows or by columns as it asks.
        /// </summary>
        public void SetSourceData(Range Source, object PlotBy) {
            Application.Print("Chart source = " + (SourceData = Source).Address);
        }

        /// <summary>
        /// Any index gives the same single group, while Excel picks the group by its index.
        /// </summary>
        public object ChartGroups(object Index) {
            return group;
        }
    }

    public class ChartGroup {
        private bool varyByCategories;

        public bool VaryByCategories { get { return varyByCategories; } set { Application.Print("ChartGroups(1).VaryByCategories = " + (varyByCategories = value)); } }
    }

    public class ChartArea {
        private double left, top, width, height;
        private bool shadow;
        public ChartFillFormat Fill { get; } = new ChartFillFormat();

        public double Left { get { return left; } set { Application.Print("ChartArea.Left = " + (left = value)); } }
        public double Top { get { return top; } set { Application.Print("ChartArea.Top = " + (top = value)); } }
        public double Width { get { return width; } set { Application.Print("ChartArea.Width = " + (width = value)); } }
        public double Height { get { return height; } set { Application.Print("ChartArea.Height = " + (height = value)); } }
        public bool Shadow { get { return shadow; } set { Application.Print("ChartArea.Shadow = " + (shadow = value)); } }
    }

    public class ChartFillFormat {
        public void PresetGradient(Microsoft.Office.Core.MsoGradientStyle Style, int Variant, Microsoft.Office.Core.MsoPresetGradientType PresetGradientType) {
            Application.Print("ChartArea.Fill = " + Style + " " + Variant + " " + PresetGradientType);
        }
    }
}
