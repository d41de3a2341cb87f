// Stand-in for the formatting and style types of the DevExpress v22.1 rich text API
// (DevExpress.XtraRichEdit.API.Native): paragraph, character and table styles and their property values. The
// stand-in has no renderer; the values are kept as given.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum ParagraphAlignment
    {
        Left = 0,
        Right = 1,
        Center = 2,
        Justify = 3
    }

    public enum ParagraphLineSpacing
    {
        Single = 0,
        Sesquialteral = 1,
        Double = 2,
        Multiple = 3,
        Exactly = 4,
        AtLeast = 5
    }

    public enum StrikeoutType
    {
        None = 0,
        Single = 1,
        Double = 2
    }

    public enum UnderlineType
    {
        None,
        Single,
        Dotted,
        Dashed,
        DashDotted,
        DashDotDotted,
        Double,
        HeavyWave,
        LongDashed,
        ThickSingle,
        ThickDotted,
        ThickDashed,
        ThickDashDotted,
        ThickDashDotDotted,
        ThickLongDashed,
        DoubleWave,
        Wave,
        DashSmallGap
    }

    public enum TableBorderLineStyle
    {
        Nil = -1,
        None = 0,
        Single,
        Thick,
        Double,
        Dotted,
        Dashed,
        DotDash,
        DotDotDash,
        Triple,
        ThinThickSmallGap,
        ThickThinSmallGap,
        ThinThickThinSmallGap,
        ThinThickMediumGap,
        ThickThinMediumGap,
        ThinThickThinMediumGap,
        ThinThickLargeGap,
        ThickThinLargeGap,
        ThinThickThinLargeGap,
        Wave,
        DoubleWave,
        DashSmallGap,
        DashDotStroked,
        ThreeDEmboss,
        ThreeDEngrave,
        Outset,
        Inset
    }

    public enum ConditionalTableStyleFormattingTypes
    {
        WholeTable = 0,
        FirstRow,
        LastRow,
        FirstColumn,
        LastColumn,
        OddColumnBanding,
        EvenColumnBanding,
        OddRowBanding,
        EvenRowBanding
    }

    public class CharacterPropertiesBase
    {
        public string FontName { get; set; }

        public float? FontSize { get; set; }

        public bool? Bold { get; set; }

        public bool? Italic { get; set; }

        public bool? AllCaps { get; set; }

        public Color? ForeColor { get; set; }

        public Color? BackColor { get; set; }

        public UnderlineType? Underline { get; set; }

        public StrikeoutType? Strikeout { get; set; }
    }

    public class CharacterProperties : CharacterPropertiesBase
    {
        internal CharacterProperties(DocumentRange range)
        {
            Range = range;
        }

        internal DocumentRange Range { get; }
    }

    public class ParagraphProperties
    {
        internal ParagraphProperties(DocumentRange range)
        {
            Range = range;
        }

        internal DocumentRange Range { get; }

        public ParagraphAlignment? Alignment { get; set; }

        public ParagraphStyle Style { get; set; }

        public int? OutlineLevel { get; set; }
    }

    public class ParagraphStyle : CharacterPropertiesBase
    {
        internal ParagraphStyle()
        {
        }

        public string Name { get; set; }

        public ParagraphStyle Parent { get; set; }

        public ParagraphStyle NextStyle { get; set; }

        public ParagraphAlignment? Alignment { get; set; }

        public ParagraphLineSpacing? LineSpacingType { get; set; }

        public int? OutlineLevel { get; set; }
    }

    public class TableBorder
    {
        public Color LineColor { get; set; }

        public TableBorderLineStyle LineStyle { get; set; }
    }

    public class TableBorders
    {
        public TableBorder Top { get; } = new TableBorder();

        public TableBorder Bottom { get; } = new TableBorder();

        public TableBorder Left { get; } = new TableBorder();

        public TableBorder Right { get; } = new TableBorder();

        public TableBorder InsideHorizontalBorder { get; } = new TableBorder();

        public TableBorder InsideVerticalBorder { get; } = new TableBorder();
    }

    public class TableConditionalStyle : CharacterPropertiesBase
    {
        internal TableConditionalStyle(ConditionalTableStyleFormattingTypes condition)
        {
            Condition = condition;
        }

        internal ConditionalTableStyleFormattingTypes Condition { get; }

        public Color? CellBackgroundColor { get; set; }
    }

    public class TableConditionalStyleProperties
    {
        private readonly Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle> _styles =
            new Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle>();

        internal TableConditionalStyleProperties()
        {
        }

        /// <summary>The style for the condition; asked again, the same style is returned.</summary>
        public TableConditionalStyle CreateConditionalStyle(ConditionalTableStyleFormattingTypes condition)
        {
            if (!_styles.TryGetValue(condition, out var style))
            {
                style = new TableConditionalStyle(condition);
                _styles.Add(condition, style);
            }

            return style;
        }
    }

    public class TableStyle : CharacterPropertiesBase
    {
        internal TableStyle()
        {
        }

        public string Name { get; set; }

        public float? LeftPadding { get; set; }

        public float? RightPadding { get; set; }

        public ParagraphLineSpacing? LineSpacingType { get; set; }

        public TableBorders TableBorders { get; } = new TableBorders();

        public TableConditionalStyleProperties ConditionalStyleProperties { get; } = new TableConditionalStyleProperties();
    }

    public abstract class StyleCollection<T> : IEnumerable<T> where T : class
    {
        private readonly List<T> _styles = new List<T>();

        public int Count => _styles.Count;

        /// <summary>The style of that name, or null.</summary>
        public T this[string name] => _styles.FirstOrDefault(style => GetName(style) == name);

        public T this[int index] => _styles[index];

        public abstract T CreateNew();

        public void Add(T style)
        {
            if (!_styles.Contains(style))
                _styles.Add(style);
        }

        protected abstract string GetName(T style);

        public IEnumerator<T> GetEnumerator() => _styles.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ParagraphStyleCollection : StyleCollection<ParagraphStyle>
    {
        internal ParagraphStyleCollection()
        {
        }

        public override ParagraphStyle CreateNew() => new ParagraphStyle();

        protected override string GetName(ParagraphStyle style) => style.Name;
    }

    public class TableStyleCollection : StyleCollection<TableStyle>
    {
        internal TableStyleCollection()
        {
        }

        public override TableStyle CreateNew() => new TableStyle();

        protected override string GetName(TableStyle style) => style.Name;
    }
}
