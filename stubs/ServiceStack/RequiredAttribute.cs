// Stand-in for ServiceStack.Interfaces' DataAnnotations.RequiredAttribute, which no registry here
// serves: a marker on the data contract members that must be given.
using System;

namespace ServiceStack.DataAnnotations
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
	public class RequiredAttribute : Attribute
	{
	}
}
