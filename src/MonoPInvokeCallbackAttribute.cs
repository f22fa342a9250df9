using System;
using System.Linq;

/// <summary>
/// Attribute to annotate static Unity methods that are to be marshalled back from native to managed code.
/// </summary>
/// <remarks>
/// IL2CPP requires a hint when marshalling a call from native to managed code.
/// </remarks>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	/// <summary>
	/// The type argument is accepted only as a marshalling hint and is never stored.
	/// </summary>
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
