/*
 * A document tab that, once its view loads, opens index.html from the application base directory
 * and hands the page a helper object. Page scripts call the helper with an address string. Each
 * call parses the address, queries the data API, blocks until the answer arrives, and returns a
 * string. If parsing fails, the call returns a fixed invalid caption instead.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using Belbeno.Oik.Modules.Web.Interfaces;
using Belbeno.Oik.Modules.Web.Views;
using Belbeno.Oik.Tm.Interfaces;

namespace Belbeno.Oik.Modules.Web.ViewModels
{
    /// <summary>
    /// NonShared gives every import its own tab instance.
    /// </summary>
    [Export(typeof(IWebDocument))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public sealed class WebViewModel : AppBaseNs.ShellServices.Document, IWebDocument
    {
        private readonly IOikDataApi _api;
        private IWebView _view;

        [ImportingConstructor]
        public WebViewModel(
            IOikDataApi api
            )
        {
            _api = api;
            DisplayName = "Web";
        }

        protected override void OnViewLoaded(object view)
        {
            // If the view is not an IWebView, nothing is loaded.
            _view = view as IWebView;
            _view?.InitWebPage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "index.html"), new JavascriptHelper(_api));
        }
    }

    /// <summary>
    /// ComVisible is required for the browser to accept this object as its scripting object.
    /// </summary>
    [ComVisible(true)]
    public class JavascriptHelper
    {
        private readonly IOikDataApi _api;

        public JavascriptHelper(IOikDataApi api)
        {
            _api = api;
        }

        public string GetStatusValueOnly(string s)
        {
            // This parse has no expected type, unlike the parses in the fuller getters.
            if (!TmAddr.TryParse(s, out TmAddr a))
            {
                return TmStatus.InvalidStatusCaption;
            }

            // Result blocks until the query completes, then returns only the value's text.
            return _api.GetStatus(a.Ch, a.Rtu, a.Point).Result.ToString();
        }

        public string GetAnalogValueOnly(string s)
        {
            if (!TmAddr.TryParse(s, out TmAddr a))
            {
                return TmAnalog.InvalidValueString;
            }

            return _api.GetAnalog(a.Ch, a.Rtu, a.Point).Result.ToString();
        }

        public string GetStatus(string s)
        {
            if (!TmAddr.TryParse(s, out TmAddr a, TmType.Status))
            {
                return TmStatus.InvalidStatusCaption;
            }

            // The update fills this fresh object in place, and its string form is returned.
            var status = new TmStatus(a);
            _api.UpdateStatus(status).Wait();
            return status.ToString();
        }

        public string GetAnalog(string s)
        {
            if (!TmAddr.TryParse(s, out TmAddr a, TmType.Analog))
            {
                return TmAnalog.InvalidValueString;
            }

            var analog = new TmAnalog(a);
            _api.UpdateAnalog(analog).Wait();
            return analog.ToString();
        }

        public string GetStatusFull(string s)
        {
            if (!TmAddr.TryParse(s, out TmAddr a, TmType.Status))
            {
                return TmStatus.InvalidStatusCaption;
            }

            var status = new TmStatus(a);
            // Tag properties and class data are loaded first, then the current state, each awaited
            // in turn.
            _api.UpdateTagPropertiesAndClassData(status).Wait();
            _api.UpdateStatus(status).Wait();
            return status.ToString();
        }

        public string GetAnalogFull(string s)
        {
            if (!TmAddr.TryParse(s, out TmAddr a, TmType.Analog))
            {
                return TmAnalog.InvalidValueString;
            }

            var analog = new TmAnalog(a);
            _api.UpdateTagPropertiesAndClassData(analog).Wait();
            _api.UpdateAnalog(analog).Wait();
            return analog.ToString();
        }
    }
}
