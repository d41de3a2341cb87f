// Stand-in for the diagram model types of DevExpress v22.1 (DevExpress.Diagram.Core): shape, container, connector
// and arrow descriptions, stencils and the toolbox registry, export formats and layout settings. No diagram
// renderer exists here: the descriptions carry their identity and data (e.g. the SVG text of an SVG shape).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace DevExpress.Diagram.Core
{
    public class ShapeDescription
    {
        private readonly Func<Size, IEnumerable<Point>> _getConnectionPoints;

        internal ShapeDescription(string id, string name, bool isQuick = false, Func<Size, IEnumerable<Point>> getConnectionPoints = null)
        {
            Id = id;
            Name = name;
            IsQuick = isQuick;
            _getConnectionPoints = getConnectionPoints;
        }

        public string Id { get; }

        public string Name { get; }

        internal bool IsQuick { get; }

        internal string BackgroundColorCode { get; private set; }

        internal string StrokeColorCode { get; private set; }

        /// <summary>The size of a new shape: an SVG shape's width and height (or view box), else 100 x 100.</summary>
        public Size DefaultSize { get; private set; } = new Size(100, 100);

        /// <summary>The SVG markup of a shape made by CreateSvgShape.</summary>
        internal string SvgContent { get; private set; }

        /// <summary>The connection points for a shape of this size (none unless the shape defines them).</summary>
        internal IEnumerable<Point> GetConnectionPoints(Size size)
        {
            return _getConnectionPoints?.Invoke(size) ?? Enumerable.Empty<Point>();
        }

        public static ShapeDescription CreateSvgShape(string shapeId, string name, Stream svgStream, bool isQuick = false,
            Func<Size, IEnumerable<Point>> getConnectionPoints = null, string backgroundColorCode = null, string strokeColorCode = null)
        {
            if (svgStream == null)
                throw new ArgumentNullException(nameof(svgStream));

            using (var reader = new StreamReader(svgStream))
            {
                var svgContent = reader.ReadToEnd();
                return new ShapeDescription(shapeId, name, isQuick, getConnectionPoints)
                {
                    SvgContent = svgContent,
                    DefaultSize = ReadSvgSize(svgContent) ?? new Size(100, 100),
                    BackgroundColorCode = backgroundColorCode,
                    StrokeColorCode = strokeColorCode
                };
            }
        }

        private static Size? ReadSvgSize(string svgContent)
        {
            var size = DevExpress.Internal.SvgSize.Read(svgContent);
            return size == null ? (Size?)null : new Size(size.Item1, size.Item2);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class BasicShapes
    {
        public static ShapeDescription Rectangle { get; } = new ShapeDescription("BasicShapes.Rectangle", "Rectangle");
    }

    /// <summary>A description that is known by its id and shown by its name.</summary>
    public abstract class DescriptionBase
    {
        internal DescriptionBase(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ContainerShapeDescription : DescriptionBase
    {
        internal ContainerShapeDescription(string id, string name)
            : base(id, name)
        {
        }
    }

    public static class StandardContainers
    {
        public static ContainerShapeDescription Corners { get; } = new ContainerShapeDescription("StandardContainers.Corners", "Corners");
    }

    public class ConnectorType
    {
        private ConnectorType(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }

        public static ConnectorType Straight { get; } = new ConnectorType("Straight");

        public static ConnectorType RightAngle { get; } = new ConnectorType("RightAngle");

        public static ConnectorType Curved { get; } = new ConnectorType("Curved");

        public static IEnumerable<ConnectorType> RegisteredTypes { get; } = new[] { Straight, RightAngle, Curved };

        public override string ToString()
        {
            return TypeName;
        }
    }

    public class ArrowDescription : DescriptionBase
    {
        internal ArrowDescription(string id, string name)
            : base(id, name)
        {
        }
    }

    public static class ArrowDescriptions
    {
        public static ArrowDescription Filled90 { get; } = new ArrowDescription("ArrowDescriptions.Filled90", "Filled90");

        public static IEnumerable<ArrowDescription> Arrows { get; } = new[] { Filled90 };
    }

    public class DiagramStencil
    {
        private readonly List<ShapeDescription> _shapes = new List<ShapeDescription>();

        public DiagramStencil(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        internal IEnumerable<ShapeDescription> Shapes => _shapes;

        /// <summary>Adds the shape; a shape with the same id replaces the earlier one.</summary>
        public void RegisterShape(ShapeDescription shape)
        {
            _shapes.RemoveAll(existing => existing.Id == shape.Id);
            _shapes.Add(shape);
        }
    }

    public static class DiagramToolboxRegistrator
    {
        private static readonly List<DiagramStencil> RegisteredStencils = new List<DiagramStencil>();

        public static IEnumerable<DiagramStencil> Stencils => RegisteredStencils;

        /// <summary>Adds the stencil; a stencil with the same id replaces the earlier one.</summary>
        public static void RegisterStencil(DiagramStencil stencil)
        {
            RegisteredStencils.RemoveAll(existing => existing.Id == stencil.Id);
            RegisteredStencils.Add(stencil);
        }
    }

    public enum DiagramExportFormat
    {
        JPEG = 0,
        PNG = 1,
        BMP = 2,
        GIF = 3
    }

    public enum StretchMode
    {
        Stretch = 0,
        Uniform = 1,
        UniformToFill = 2
    }
}

namespace DevExpress.Diagram.Core.Layout
{
    public class CircularLayoutSettings
    {
        public CircularLayoutSettings(double nodeSpacing)
        {
            NodeSpacing = nodeSpacing;
        }

        public double NodeSpacing { get; }
    }
}
