/*
 * Hosts a browser that loads a local page by path and exposes an object to the page's scripts.
 */
using System.Windows.Controls;

namespace Belbeno.Oik.Modules.Web.Views
{
    public interface IWebView
    {
        void InitWebPage(string uri, object javascriptHelper);
    }

    public partial class WebView : UserControl, IWebView
    {
        public WebView()
        {
            InitializeComponent();
        }

        public void InitWebPage(string uri, object javascriptHelper)
        {
            // Prepending the file scheme turns a plain absolute path into a URI.
            WebBrowser.Navigate("file:///" + uri);
            WebBrowser.ObjectForScripting = javascriptHelper;
        }
    }
}
