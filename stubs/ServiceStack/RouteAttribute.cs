// Stand-in for ServiceStack.Interfaces' RouteAttribute, which no registry here serves: it only
// keeps the route path and verbs that the request DTOs declare.
using System;

namespace ServiceStack
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RouteAttribute : Attribute
	{
		public RouteAttribute(string path, string verbs)
		{
			Path = path;
			Verbs = verbs;
		}

		public string Path { get; set; }

		public string Verbs { get; set; }
	}
}
