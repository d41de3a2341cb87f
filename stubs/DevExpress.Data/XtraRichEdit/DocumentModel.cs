// Stand-in for the rich text document API of DevExpress v22.1 (DevExpress.XtraRichEdit.API.Native): SubDocument,
// Document, DocumentPosition, DocumentRange, sections, fields, images and tables. No layout or rendering engine
// exists here: the stand-in keeps the document's text (positions and ranges follow the edits) and keeps the styles
// and formatting it is given as plain data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions
    {
        None = 0,
        CaseSensitive = 1,
        WholeWord = 2
    }

    public enum AutoFitBehaviorType
    {
        AutoFitToContents = 0,
        AutoFitToWindow = 1,
        FixedColumnWidth = 2
    }

    /// <summary>A place in a sub-document; it moves with the text when text is inserted or removed before it.</summary>
    public class DocumentPosition
    {
        internal DocumentPosition(SubDocument owner, int offset)
        {
            Owner = owner;
            Offset = offset;
        }

        internal SubDocument Owner { get; }

        internal int Offset { get; set; }

        public int ToInt()
        {
            return Offset;
        }

        public override string ToString()
        {
            return Offset.ToString();
        }
    }

    public class DocumentRange
    {
        internal DocumentRange(DocumentPosition start, DocumentPosition end)
        {
            Start = start;
            End = end;
        }

        public DocumentPosition Start { get; }

        public DocumentPosition End { get; }

        public int Length => End.Offset - Start.Offset;
    }

    public class SubDocument
    {
        private readonly List<WeakReference<DocumentPosition>> _positions = new List<WeakReference<DocumentPosition>>();
        private readonly StringBuilder _text = new StringBuilder();
        private int _updateCount;

        internal SubDocument()
        {
            Fields = new FieldCollection(this);
            Images = new DocumentImageCollection(this);
            Tables = new TableCollection(this);
        }

        internal string TextContent => _text.ToString();

        public DocumentRange Range => new DocumentRange(CreatePosition(0), CreatePosition(_text.Length));

        public FieldCollection Fields { get; }

        public DocumentImageCollection Images { get; }

        public TableCollection Tables { get; }

        public DocumentPosition CreatePosition(int start)
        {
            if (start < 0 || start > _text.Length)
                throw new ArgumentOutOfRangeException(nameof(start));

            var position = new DocumentPosition(this, start);
            _positions.Add(new WeakReference<DocumentPosition>(position));
            return position;
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
        }

        public DocumentRange AppendText(string text)
        {
            return InsertText(CreatePosition(_text.Length), text);
        }

        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            CheckPosition(pos);
            var start = pos.Offset;
            text = text ?? string.Empty;
            _text.Insert(start, text);
            ShiftPositions(start, text.Length);
            return new DocumentRange(CreatePosition(start), CreatePosition(start + text.Length));
        }

        public DocumentRange InsertDocumentContent(DocumentPosition pos, DocumentRange sourceRange)
        {
            return InsertText(pos, sourceRange.Start.Owner.GetText(sourceRange));
        }

        public string GetText(DocumentRange range)
        {
            CheckRange(range);
            return _text.ToString(range.Start.Offset, range.Length);
        }

        public void Replace(DocumentRange range, string text)
        {
            CheckRange(range);
            var start = range.Start.Offset;
            var length = range.Length;
            text = text ?? string.Empty;
            _text.Remove(start, length);
            _text.Insert(start, text);

            // Text after the range moves by the change in length; places inside it move to its start.
            foreach (var position in LivePositions())
            {
                if (position.Offset >= start + length)
                    position.Offset += text.Length - length;
                else if (position.Offset > start)
                    position.Offset = start;
            }

            range.End.Offset = start + text.Length;
        }

        public DocumentRange[] FindAll(string textToFind, SearchOptions options)
        {
            var pattern = Regex.Escape(textToFind ?? string.Empty);
            if ((options & SearchOptions.WholeWord) != 0)
                pattern = @"\b" + pattern + @"\b";
            var regex = new Regex(pattern, (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase);
            return FindAll(regex);
        }

        public DocumentRange[] FindAll(Regex regex)
        {
            return regex.Matches(_text.ToString())
                .Cast<Match>()
                .Where(match => match.Length > 0)
                .Select(match => new DocumentRange(CreatePosition(match.Index), CreatePosition(match.Index + match.Length)))
                .ToArray();
        }

        public int ReplaceAll(string textToFind, string replaceWith, SearchOptions options)
        {
            var ranges = FindAll(textToFind, options);
            foreach (var range in ranges)
                Replace(range, replaceWith);
            return ranges.Length;
        }

        public ParagraphProperties BeginUpdateParagraphs(DocumentRange range)
        {
            CheckRange(range);
            return new ParagraphProperties(range);
        }

        public void EndUpdateParagraphs(ParagraphProperties properties)
        {
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            CheckRange(range);
            return new CharacterProperties(range);
        }

        public void EndUpdateCharacters(CharacterProperties properties)
        {
        }

        internal void SetText(string text)
        {
            RemovePositions(0, _text.Length);
            _text.Clear();
            _text.Append(text ?? string.Empty);
        }

        private void CheckPosition(DocumentPosition pos)
        {
            if (pos == null)
                throw new ArgumentNullException(nameof(pos));
            if (pos.Owner != this)
                throw new InvalidOperationException("The position belongs to another document.");
        }

        private void CheckRange(DocumentRange range)
        {
            if (range == null)
                throw new ArgumentNullException(nameof(range));
            CheckPosition(range.Start);
            CheckPosition(range.End);
        }

        /// <summary>Positions after the insertion point move right by the inserted length.</summary>
        private void ShiftPositions(int offset, int length)
        {
            if (length == 0)
                return;

            foreach (var position in LivePositions())
            {
                if (position.Offset > offset)
                    position.Offset += length;
            }
        }

        /// <summary>Positions inside the removed text move to its start; positions after it move left.</summary>
        private void RemovePositions(int offset, int length)
        {
            if (length == 0)
                return;

            foreach (var position in LivePositions())
            {
                if (position.Offset >= offset + length)
                    position.Offset -= length;
                else if (position.Offset > offset)
                    position.Offset = offset;
            }
        }

        private IEnumerable<DocumentPosition> LivePositions()
        {
            _positions.RemoveAll(reference => !reference.TryGetTarget(out _));
            foreach (var reference in _positions.ToList())
            {
                if (reference.TryGetTarget(out var position))
                    yield return position;
            }
        }
    }

    public class Document : SubDocument
    {
        internal Document()
        {
            Sections = new SectionCollection(this);
            ParagraphStyles = new ParagraphStyleCollection();
            TableStyles = new TableStyleCollection();
            Sections.Add(new Section(CreatePosition(0)));
            CaretPosition = CreatePosition(0);
        }

        public SectionCollection Sections { get; }

        public ParagraphStyleCollection ParagraphStyles { get; }

        public TableStyleCollection TableStyles { get; }

        public DocumentPosition CaretPosition { get; set; }

        /// <summary>The character formatting used where no other is set.</summary>
        public CharacterPropertiesBase DefaultCharacterProperties { get; } = new CharacterPropertiesBase();

        /// <summary>Ends the text with a section break (a line break here) and starts a new section after it.</summary>
        public Section AppendSection()
        {
            AppendText(Environment.NewLine);
            var section = new Section(CreatePosition(Range.End.Offset));
            Sections.Add(section);
            return section;
        }

        public string RtfText
        {
            get => TextFormats.TextToRtf(TextContent);
            set => LoadRtf(value);
        }

        public string HtmlText
        {
            get => TextFormats.TextToHtml(TextContent);
            set => LoadText(TextFormats.HtmlToText(value));
        }

        public string Text
        {
            get => TextContent;
            set => LoadText(value);
        }

        /// <summary>Appends the text of the RTF; each section break in it starts a new section.</summary>
        public DocumentRange AppendRtfText(string rtfText)
        {
            var start = Range.End.Offset;
            var text = TextFormats.RtfToText(rtfText);
            var range = AppendText(text);
            for (var index = 0; index < TextFormats.CountSectionBreaks(rtfText); index++)
                Sections.Add(new Section(CreatePosition(Math.Min(start + text.Length, Range.End.Offset))));
            return range;
        }

        public Section InsertSection(DocumentPosition pos)
        {
            var section = new Section(CreatePosition(pos.ToInt()));
            var index = Sections.TakeWhile(existing => existing.StartOffset <= pos.ToInt()).Count();
            Sections.Insert(index, section);
            return section;
        }

        public Section GetSection(DocumentPosition pos)
        {
            return Sections.LastOrDefault(section => section.StartOffset <= pos.ToInt()) ?? Sections[0];
        }

        /// <summary>Writes the document as RTF, HTML, plain text or a Word (OpenXml) file.</summary>
        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            switch (format)
            {
                case DocumentFormat.OpenXml:
                    OpenXmlWriter.Write(stream, TextContent);
                    break;
                case DocumentFormat.Html:
                    WriteString(stream, HtmlText);
                    break;
                case DocumentFormat.Rtf:
                    WriteString(stream, RtfText);
                    break;
                default:
                    WriteString(stream, TextContent);
                    break;
            }
        }

        internal void LoadRtf(string rtf)
        {
            LoadText(TextFormats.RtfToText(rtf));
            for (var index = 0; index < TextFormats.CountSectionBreaks(rtf); index++)
                Sections.Add(new Section(CreatePosition(Range.End.Offset)));
        }

        internal void LoadText(string text)
        {
            SetText(text);
            Sections.Clear();
            Sections.Add(new Section(CreatePosition(0)));
            CaretPosition = CreatePosition(0);
        }

        private static void WriteString(Stream stream, string text)
        {
            var bytes = new UTF8Encoding(false).GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class SectionCollection : IEnumerable<Section>
    {
        private readonly List<Section> _sections = new List<Section>();

        internal SectionCollection(Document document)
        {
        }

        public int Count => _sections.Count;

        public Section this[int index] => _sections[index];

        internal void Add(Section section) => _sections.Add(section);

        internal void Insert(int index, Section section) => _sections.Insert(index, section);

        internal void Clear() => _sections.Clear();

        public IEnumerator<Section> GetEnumerator() => _sections.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section
    {
        private readonly DocumentPosition _start;
        private SubDocument _header;
        private SubDocument _footer;

        internal Section(DocumentPosition start)
        {
            _start = start;
        }

        internal int StartOffset => _start.ToInt();

        public SectionPage Page { get; } = new SectionPage();

        public bool DifferentFirstPage { get; set; }

        public SubDocument BeginUpdateHeader()
        {
            return _header ?? (_header = new SubDocument());
        }

        public SubDocument BeginUpdateFooter()
        {
            return _footer ?? (_footer = new SubDocument());
        }

    }

    public class SectionPage
    {
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        public bool Landscape { get; set; }
    }

    public class Field
    {
        internal Field(DocumentRange range, string code)
        {
            Range = range;
            Code = code;
        }

        internal DocumentRange Range { get; }

        internal string Code { get; }
    }

    /// <summary>The fields of a sub-document. Without a layout engine, Update leaves field results as they are.</summary>
    public class FieldCollection : IEnumerable<Field>
    {
        private readonly SubDocument _owner;
        private readonly List<Field> _fields = new List<Field>();

        internal FieldCollection(SubDocument owner)
        {
            _owner = owner;
        }

        public Field Create(DocumentPosition start, string code)
        {
            var field = new Field(new DocumentRange(_owner.CreatePosition(start.ToInt()), _owner.CreatePosition(start.ToInt())), code);
            _fields.Add(field);
            return field;
        }

        public void Update()
        {
        }

        public IEnumerator<Field> GetEnumerator() => _fields.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DocumentImage
    {
        internal DocumentImage(DocumentRange range, Image image)
        {
            Range = range;
            Image = image;
        }

        public DocumentRange Range { get; }

        internal Image Image { get; }
    }

    /// <summary>Images of a sub-document; an image takes one place (U+FFFC) in the text.</summary>
    public class DocumentImageCollection : IEnumerable<DocumentImage>
    {
        private readonly SubDocument _owner;
        private readonly List<DocumentImage> _images = new List<DocumentImage>();

        internal DocumentImageCollection(SubDocument owner)
        {
            _owner = owner;
        }

        public DocumentImage Insert(DocumentPosition pos, Image image)
        {
            var documentImage = new DocumentImage(_owner.InsertText(pos, "\uFFFC"), image);
            _images.Add(documentImage);
            return documentImage;
        }

        public IEnumerator<DocumentImage> GetEnumerator() => _images.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TableCell
    {
        internal TableCell(DocumentRange range)
        {
            Range = range;
        }

        public DocumentRange Range { get; }
    }

    /// <summary>A table written into the text: cells separated by tabs, rows by line breaks.</summary>
    public class Table
    {
        private readonly TableCell[,] _cells;

        internal Table(TableCell[,] cells)
        {
            _cells = cells;
        }

        public TableStyle Style { get; set; }

        public TableCell this[int row, int column] => _cells[row, column];
    }

    public class TableCollection : IEnumerable<Table>
    {
        private readonly SubDocument _owner;
        private readonly List<Table> _tables = new List<Table>();

        internal TableCollection(SubDocument owner)
        {
            _owner = owner;
        }

        public Table Create(DocumentPosition pos, int rowCount, int columnCount, AutoFitBehaviorType autoFitBehavior)
        {
            if (rowCount <= 0)
                throw new ArgumentOutOfRangeException(nameof(rowCount));
            if (columnCount <= 0)
                throw new ArgumentOutOfRangeException(nameof(columnCount));

            var rowText = new string('\t', columnCount - 1) + Environment.NewLine;
            var tableRange = _owner.InsertText(pos, string.Concat(Enumerable.Repeat(rowText, rowCount)));
            var cells = new TableCell[rowCount, columnCount];
            for (var row = 0; row < rowCount; row++)
            {
                for (var column = 0; column < columnCount; column++)
                {
                    var offset = tableRange.Start.ToInt() + row * rowText.Length + column;
                    cells[row, column] = new TableCell(new DocumentRange(_owner.CreatePosition(offset), _owner.CreatePosition(offset)));
                }
            }

            var table = new Table(cells);
            _tables.Add(table);
            return table;
        }

        public IEnumerator<Table> GetEnumerator() => _tables.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
