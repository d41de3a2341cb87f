/*
 * Declares a delegate type for void methods taking two strings, an object and two boolean flags.
 */
using System;
using System.Xml.Serialization;

namespace XmlSerializers.Optimizer.Generated {
	/// <summary>
	/// Any method matching this five-parameter void signature can be bound to it.
	/// </summary>
	public delegate void WriterMethodDelegate(string n, string ns, object o, Boolean isNullable, Boolean needType);
}
