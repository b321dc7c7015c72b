// Stand-in for Microsoft.Office.Interop.Word (Word driven as a host program over COM, not
// available here). Only the types and members selsaVel's Report.cs calls, in the COM-style
// overloads it uses. Documents.Open reads the template as text; Find/Replace works on that text;
// pictures and tables are written into it as text; SaveAs2 and ExportAsFixedFormat write the
// filled document as readable text at the path asked for (".docx" or ".pdf" added when the name
// has no extension, as Word does).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Imitates a small part of the Word object model over one string per document. Documents.Open
    /// sets the Application's active document, which the Selection reads. Find and Range edits
    /// splice that string. Each table sits in the text as a marker until Render writes it out as
    /// padded rows, and saving writes the rendered text.
    /// </summary>
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2 }
    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatText = 2, wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16, wdFormatPDF = 17 }
    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0, wdExportOptimizeForOnScreen = 1 }
    public enum WdExportRange { wdExportAllDocument = 0, wdExportSelection = 1, wdExportCurrentPage = 2, wdExportFromTo = 3 }
    public enum WdExportItem { wdExportDocumentContent = 0, wdExportDocumentWithMarkup = 7 }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0, wdExportCreateHeadingBookmarks = 1, wdExportCreateWordBookmarks = 2 }

    public interface _Application
    {
        Documents Documents { get; }
        Selection Selection { get; }
        void Quit();
    }

    public class Application : _Application
    {
        internal _Document active;
        public Documents Documents { get; }
        public Selection Selection { get; }

        public Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        /// <summary>
        /// Real Word's Quit ends the Word process and closes its documents; here it only forgets
        /// the active document.
        /// </summary>
        public void Quit() { active = null; }
    }

    public class Documents
    {
        readonly Application app;
        internal Documents(Application app) { this.app = app; }

        public _Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is used. The other arguments, such as ReadOnly and Visible, are
            // ignored, and the file is read as plain text instead of being opened as a Word
            // document.
            _Document doc = new _Document(app, File.ReadAllText(Util.LocalPath(FileName.ToString())));
            app.active = doc;
            app.Selection.Start = app.Selection.End = 0;
            return doc;
        }
    }

    public class _Document
    {
        internal readonly Application app;
        internal string text;
        internal readonly List<Table> tables = new List<Table>();

        internal _Document(Application app, string text)
        {
            this.app = app;
            this.text = text;
            InlineShapes = new InlineShapes(this);
            Tables = new Tables(this);
        }

        public InlineShapes InlineShapes { get; }
        public Tables Tables { get; }

        /// <summary>One story here: the whole text of the document.</summary>
        public IEnumerable<Range> StoryRanges
        {
            // Real Word also lists header, footer and other stories here; this stub gives one
            // range over the whole text.
            get { return new[] { new Range(this, 0, -1) }; }
        }

        internal void Replace(int start, int end, string with)
        {
            text = text.Substring(0, start) + with + text.Substring(end);
        }

        /// <summary>The document as text, each table written out in place of its marker.</summary>
        internal string Render()
        {
            string s = text;
            for (int i = 0; i < tables.Count; i++)
                s = s.Replace(tables[i].marker, tables[i].Render());
            return s;
        }

        // SaveAs2(FileName, FileFormat, LockComments, Password, AddToRecentFiles, WritePassword,
        // ReadOnlyRecommended, EmbedTrueTypeFonts, SaveNativePictureFormat, SaveFormsData,
        // SaveAsAOCELetter, Encoding, ...) in the two shapes Report.cs calls.
        public void SaveAs2(object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding)
        {
            Save(FileName, FileFormat);
        }

        public void SaveAs2(object FileName, object FileFormat, object LockComments, object Password,
            object AddToRecentFiles, object WritePassword, object ReadOnlyRecommended, object EmbedTrueTypeFonts,
            object SaveNativePictureFormat, object SaveFormsData, object SaveAsAOCELetter, object Encoding,
            object InsertLineBreaks, object AllowSubstitutions, object LineEnding, ref object AddBiDiMarks)
        {
            Save(FileName, FileFormat);
        }

        void Save(object FileName, object FileFormat)
        {
            bool pdf = Util.Given(FileFormat) && (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF;
            Util.Write(FileName.ToString(), pdf ? ".pdf" : ".docx", Render());
        }

        /// <summary>
        /// Writes the pages From..To (pages are split at form feeds in the text) or, with another
        /// range or fewer pages than that, the whole document.
        /// </summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps,
            bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts,
            bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            string content = Render();
            string[] pages = content.Split('\f');
            if (Range == WdExportRange.wdExportFromTo && From >= 1 && To <= pages.Length && From <= To)
                content = string.Join("\f", pages, From - 1, To - From + 1);
            Util.Write(OutputFileName, ExportFormat == WdExportFormat.wdExportFormatPDF ? ".pdf" : ".xps", content);
        }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            // SaveChanges is ignored. Real Word saves a changed document first when asked to; here
            // closing writes nothing.
            if (app.active == this)
                app.active = null;
        }
    }

    public class Range
    {
        internal readonly _Document doc;
        internal int start, end;        // end -1: the whole story
        internal readonly Table table;  // set for a table cell's range
        internal readonly int row, col;
        Find find;

        internal Range(_Document doc, int start, int end)
        {
            this.doc = doc;
            this.start = start;
            this.end = end;
        }

        internal Range(Table table, int row, int col)
        {
            this.table = table;
            this.row = row;
            this.col = col;
        }

        public Find Find
        {
            get { return find ?? (find = new Find(doc, null)); }
        }

        public string Text
        {
            get
            {
                if (table != null)
                    return table.cells[row - 1, col - 1];
                return end < 0 ? doc.text : doc.text.Substring(start, end - start);
            }
            set
            {
                if (table != null)
                {
                    table.cells[row - 1, col - 1] = value;
                    return;
                }
                int e = end < 0 ? doc.text.Length : end;
                doc.Replace(start, e, value ?? "");
                end = end < 0 ? -1 : start + (value ?? "").Length;
            }
        }
    }

    public class Selection
    {
        readonly Application app;
        internal int Start, End;
        Find find;

        internal Selection(Application app) { this.app = app; }

        public Find Find
        {
            get { return find ?? (find = new Find(null, this)); }
        }

        public Range Range
        {
            get { return new Range(app.active, Start, End); }
        }

        internal _Document Document { get { return app.active; } }
    }

    public class Replacement
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Plain text search from the start of the document. A story range's Find replaces in the
    /// whole text; the Selection's Find moves the selection onto the match (or the replacement).
    /// ReplaceWith without Replace replaces the first match.
    /// </summary>
    public class Find
    {
        readonly _Document doc;
        readonly Selection selection;

        internal Find(_Document doc, Selection selection)
        {
            this.doc = doc;
            this.selection = selection;
            Replacement = new Replacement();
        }

        public string Text { get; set; }
        public Replacement Replacement { get; }
        public WdFindWrap Wrap { get; set; }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            return Run(FindText, ReplaceWith, Replace);
        }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null, object MatchWildcards = null,
            object MatchSoundsLike = null, object MatchAllWordForms = null, object Forward = null, object Wrap = null, object Format = null,
            object ReplaceWith = null, object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null)
        {
            return Run(FindText, ReplaceWith, Replace);
        }

        bool Run(object findText, object replaceWith, object replace)
        {
            _Document d = doc ?? selection.Document;
            string what = Util.Given(findText) ? findText.ToString() : Text;
            string with = Util.Given(replaceWith) ? replaceWith.ToString() : (Replacement.Text ?? "");
            WdReplace mode = Util.Given(replace) ? (WdReplace)replace
                : Util.Given(replaceWith) ? WdReplace.wdReplaceOne : WdReplace.wdReplaceNone;

            if (string.IsNullOrEmpty(what))
                return false;
            // Ordinal search makes matching always case-sensitive, and MatchCase, MatchWholeWord,
            // MatchWildcards, Forward and Wrap are ignored. Real Word matches case-insensitively
            // unless MatchCase is true.
            int at = d.text.IndexOf(what, StringComparison.Ordinal);
            if (at < 0)
                return false;

            int end = at + what.Length;
            if (mode == WdReplace.wdReplaceAll)
                d.text = d.text.Replace(what, with);
            else if (mode == WdReplace.wdReplaceOne)
            {
                d.Replace(at, end, with);
                end = at + with.Length;
            }

            if (selection != null)
            {
                selection.Start = at;
                selection.End = end;
            }
            return true;
        }
    }

    public class InlineShapes
    {
        readonly _Document doc;
        internal InlineShapes(_Document doc) { this.doc = doc; }

        /// <summary>The picture, shown as its file name and size, replaces the range.</summary>
        public object AddPicture(string FileName, object LinkToFile, object SaveWithDocument, object Range)
        {
            FileInfo file = new FileInfo(Util.LocalPath(FileName));
            string shown = "[Picture: " + file.Name + ", " + file.Length + " bytes]";
            Range r = Range as Range ?? doc.app.Selection.Range;
            r.Text = shown;
            // Real Word returns an InlineShape here; this stub returns the placeholder string.
            return shown;
        }
    }

    public class Tables
    {
        readonly _Document doc;
        internal Tables(_Document doc) { this.doc = doc; }

        /// <summary>The table replaces the range; it is written out as text when saved.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table t = new Table(doc, NumRows, NumColumns, "\u0001TABLE" + doc.tables.Count + "\u0001");
            doc.tables.Add(t);
            Range.Text = t.marker;
            return t;
        }
    }

    public class Borders
    {
        /// <summary>
        /// These settings are only stored; unlike in Word, the rendered table does not show them.
        /// </summary>
        public WdLineStyle OutsideLineStyle { get; set; }
        public int Enable { get; set; }
    }

    public class Cell
    {
        internal Cell(Table table, int row, int col) { Range = new Range(table, row, col); }
        public Range Range { get; }
    }

    public class Row
    {
        readonly Table table;
        internal Row(Table table) { this.table = table; }

        /// <summary>Selects the table in the document text.</summary>
        public void Select()
        {
            // Real Row.Select selects just that row; here every row selects the whole table
            // marker.
            Selection s = table.doc.app.Selection;
            s.Start = table.doc.text.IndexOf(table.marker, StringComparison.Ordinal);
            s.End = s.Start + table.marker.Length;
        }
    }

    public class Rows
    {
        readonly Table table;
        internal Rows(Table table) { this.table = table; }

        public Row this[int index]
        {
            get
            {
                // Here a bad index throws ArgumentOutOfRangeException, as does a bad cell in
                // Table.Cell; the real interop raises a COMException instead.
                if (index < 1 || index > table.cells.GetLength(0))
                    throw new ArgumentOutOfRangeException("index");
                return new Row(table);
            }
        }
    }

    public class Table
    {
        internal readonly _Document doc;
        internal readonly string marker;
        internal readonly string[,] cells;

        internal Table(_Document doc, int rows, int cols, string marker)
        {
            this.doc = doc;
            this.marker = marker;
            cells = new string[rows, cols];
            Borders = new Borders();
            Rows = new Rows(this);
        }

        public bool AllowAutoFit { get; set; }
        public Borders Borders { get; }
        public Rows Rows { get; }

        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > cells.GetLength(0) || Column < 1 || Column > cells.GetLength(1))
                throw new ArgumentOutOfRangeException("Row/Column");
            return new Cell(this, Row, Column);
        }

        /// <summary>One line per row, cells padded to the column's width and split by '|'.</summary>
        internal string Render()
        {
            int rows = cells.GetLength(0), cols = cells.GetLength(1);
            int[] width = new int[cols];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    width[c] = Math.Max(width[c], (cells[r, c] ?? "").Length);

            StringBuilder sb = new StringBuilder();
            for (int r = 0; r < rows; r++)
            {
                sb.Append('|');
                for (int c = 0; c < cols; c++)
                    sb.Append(' ').Append((cells[r, c] ?? "").PadRight(width[c])).Append(" |");
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }

    static class Util
    {
        internal static bool Given(object o)
        {
            return o != null && !(o is Missing);
        }

        /// <summary>Report.cs builds Windows paths; '\' is the separator there.</summary>
        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal static void Write(string fileName, string extension, string content)
        {
            string path = LocalPath(fileName);
            if (Path.GetExtension(path) == "")
                path += extension;
            File.WriteAllText(path, content);
        }
    }
}
