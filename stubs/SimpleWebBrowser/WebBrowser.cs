// Stand-in for the in-game web browser component: it loads and shows no page.
using UnityEngine;

namespace SimpleWebBrowser
{
    public class WebBrowser : MonoBehaviour
    {
        public void Init(string initialUrl)
        {
        }

        public void SendNavigateEvent(string navigateUrl)
        {
        }
    }
}
