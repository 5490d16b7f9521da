/*
 * Passes the given string to Unity's Application.OpenURL.
 */
using UnityEngine;

namespace Zenvetec
{
    public static class WebView
    {
        public static void Open(string url)
        {
            Application.OpenURL(url);
        }
    }
}
