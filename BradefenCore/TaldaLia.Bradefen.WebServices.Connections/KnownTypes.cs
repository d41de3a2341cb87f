using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace TaldaLia.Bradefen.WebServices.Connections {
	/// <summary>
	/// The data contract types of the web service entities, for serializers that must know the
	/// derived types they meet.
	/// </summary>
	public static class KnownTypes {
		public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider) {
			return typeof(KnownTypes).Assembly.GetTypes().Where(type => type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition && type.IsDefined(typeof(DataContractAttribute), false));
		}
	}
}
