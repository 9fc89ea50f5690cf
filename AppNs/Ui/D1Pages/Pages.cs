/*
 * Base and concrete page types holding two text fields; each setter raises a change notification
 * only when the value actually differs.
 */
using Caliburn.Micro;

namespace AppNs.Ui.D1Pages {
    /// <summary>
    /// Base class for pages.
    /// </summary>
    public class PageBase : PropertyChangedBase {

        string _text1;
        string _text2;
        

        public string Text1 {
            get { return this._text1; }
            set {
                // String equality compares contents, so assigning equal text raises no
                // notification.
                if(value == _text1) {
                    return;
                }
                this._text1 = value;
                this.NotifyOfPropertyChange(() => Text1);
            }
        }

        public string Text2 {
            get { return this._text2; }
            set {
                if(value == _text2) {
                    return;
                }
                this._text2 = value;
                this.NotifyOfPropertyChange(() => Text2);
            }
        }


    }


    /// <summary>
    /// Page1 to Page3 add no members and differ from PageBase only by type.
    /// </summary>
    public class Page1 : PageBase {

    }

    public class Page2 : PageBase {

    }

    public class Page3 : PageBase {

    }
}
