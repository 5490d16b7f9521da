/*
 * Declares an interface whose single read-only property supplies a list of types.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
	public interface ReflectionConfig
	{
		List<Type> ReflectionUse { get; }
	}
}
