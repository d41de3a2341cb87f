// Stand-in for FastReport.Data.Parameter / ParameterCollection (FastReport .NET, not served by any registry): a
// report parameter read from the report's dictionary (name, data type, expression; nested parameters give names
// such as "Parent.Child").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace FastReport.Data
{
    public class Parameter
    {
        private readonly XElement _element;
        private readonly Parameter _parent;

        internal Parameter(XElement element, Parameter parent)
        {
            _element = element;
            _parent = parent;
            Name = (string)element.Attribute("Name") ?? string.Empty;
            Expression = (string)element.Attribute("Expression") ?? string.Empty;
            DataType = ResolveType((string)element.Attribute("DataType"));
        }

        public string Name { get; }

        /// <summary>The name with the names of the enclosing parameters ("Parent.Child").</summary>
        public string FullName => _parent == null ? Name : _parent.FullName + "." + Name;

        public Type DataType { get; set; }

        public string Expression { get; set; }

        public ParameterCollection Parameters { get; } = new ParameterCollection(Enumerable.Empty<Parameter>());

        internal void WriteTo()
        {
            _element.SetAttributeValue("Expression", string.IsNullOrEmpty(Expression) ? null : Expression);
            _element.SetAttributeValue("DataType", DataType?.FullName);
        }

        /// <summary>The type named in the report (string when the name is unknown or missing).</summary>
        private static Type ResolveType(string typeName)
        {
            if (string.IsNullOrWhiteSpace(typeName))
                return typeof(string);

            return Type.GetType(typeName, false)
                   ?? AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName, false)).FirstOrDefault(type => type != null)
                   ?? typeof(string);
        }
    }

    public class ParameterCollection : IEnumerable<Parameter>
    {
        private readonly List<Parameter> _parameters;

        internal ParameterCollection(IEnumerable<Parameter> parameters)
        {
            _parameters = parameters.ToList();
        }

        public int Count => _parameters.Count;

        public Parameter this[int index] => _parameters[index];

        internal void AddRange(IEnumerable<Parameter> parameters) => _parameters.AddRange(parameters);

        /// <summary>These parameters and all nested ones.</summary>
        internal IEnumerable<Parameter> AllParameters => _parameters.SelectMany(parameter => new[] { parameter }.Concat(parameter.Parameters.AllParameters));

        public IEnumerator<Parameter> GetEnumerator() => _parameters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
