// Stand-in for the Revit API (Autodesk.Revit.DB), which only Revit itself provides:
// the few elements, geometry and parameters the add-in touches, with no model behind them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = [start, end];
        }

        public XYZ GetEndPoint(int index)
        {
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        /// <summary>
        /// Accepts any two points, even equal ones, whereas Revit's Line.CreateBound throws when
        /// they lie closer than its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new(endpoint1, endpoint2);
    }

    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public class Document
    {
        internal readonly List<Element> Elements = [];
    }

    public class Element
    {
        /// <summary>
        /// Revit gives elements no public constructor. Here each new element joins its document's
        /// list and takes the list's new count as its id, so the first element gets 1.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            document.Elements.Add(this);
            Id = new ElementId(document.Elements.Count);
        }

        public Document Document { get; }
        public ElementId Id { get; }
        public List<Parameter> Parameters { get; } = [];

        public virtual string Name { get; set; }

        public Parameter LookupParameter(string name) => Parameters.Find(p => p.Name == name);
    }

    public class Parameter
    {
        private string _value;

        public Parameter(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Stores any value and returns true, without the storage-type and read-only checks that
        /// Revit makes.
        /// </summary>
        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public string AsString() => _value;
    }

    public class ElementType : Element
    {
        public ElementType(Document document) : base(document)
        {
        }

        // No renderer here: no preview image is made.
        public Bitmap GetPreviewImage(Size size) => null;
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document) : base(document)
        {
        }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document)
        {
        }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document) : base(document)
        {
        }
    }

    public enum WallKind
    {
        Curtain = 1
    }

    public class WallType : HostObjAttributes
    {
        public WallType(Document document, WallKind kind) : base(document)
        {
            Kind = kind;
        }

        public WallKind Kind { get; }
    }

    public class View : Element
    {
        public View(Document document) : base(document)
        {
        }

        // As in Revit, a view refuses a name that another view of its document holds.
        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document.Elements.Exists(e => e != this && e is View && e.Name == value))
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                base.Name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(Document document) : base(document)
        {
        }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document)
        {
        }
    }
}
