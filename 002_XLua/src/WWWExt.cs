/*
 * Adds HasNoError to WWW, which is true when the request's error string is null or empty.
 */
using UnityEngine;

public static class WWWExt
{
	public static bool HasNoError(this WWW www)
	{
		return string.IsNullOrEmpty(www.error);
	}
}
