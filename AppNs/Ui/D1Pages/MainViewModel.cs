/*
 * Drives a three-page input document. It holds the pages, tracks the current page number from 1 to
 * 3, and exposes commands to step between pages or close with an OK or Cancel result. Every page
 * change goes through CurrentPageNum, whose setter announces all properties derived from the
 * number. The next and previous commands are enabled from IsLastPage and IsFirstPage.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using AppBaseNs.Interfaces;
using AppBaseNs.ShellServices;
using Caliburn.Micro;
using Tin.Core.Commands;

namespace AppNs.Ui.D1Pages {
    /// <summary>
    /// MEF creates a new instance for every import, so each document has its own pages and
    /// position.
    /// </summary>
    [Export(typeof(ID1PagesDocument))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MainViewModel : Document, ID1PagesDocument, IPartImportsSatisfiedNotification {

        [Import] IInfrastructure _infr;

        public Page1 Page1 {
            get;
        }

        public Page2 Page2 {
            get;
        }

        public Page3 Page3 {
            get;
        }

        int _currentPageNum;

        public ICommand OkCommand {
            get;
        }

        public ICommand CancelCommand {
            get;
        }

        public ICommand NextPageCommand {
            get;
        }

        public ICommand PrevPageCommand {
            get;
        }


        public MainViewModel() {
            this.Page1 = new Page1() {Text1 = "Jo", Text2 = "La"};
            this.Page2 = new Page2() { Text1 = "Lakeside", Text2 = "Maple" };
            this.Page3 = new Page3() { Text1 = "Quuu", Text2 = "Aaaa" };
            // Set on the field directly, so no change notifications fire during construction.
            this._currentPageNum = 1;

            this.OkCommand = new RelayCommand(o => {
                // Closes with a true result; Cancel closes with false.
                this.TryClose(true);
            });

            this.CancelCommand = new RelayCommand(o => {
                this.TryClose(false);
            });

            // Next is disabled on the last page and previous on the first.
            this.NextPageCommand = new RelayCommand(o => this.GoNextPage(), o => !this.IsLastPage);
            this.PrevPageCommand = new RelayCommand(o => this.GoPrevPage(), o => !this.IsFirstPage);
        }

        void IPartImportsSatisfiedNotification.OnImportsSatisfied() {
        }


        protected override string GetFullDisplayName() {
            return "Demo Input Data Of Multiple Pages";
        }

        protected override string GetShortDisplayName() {
            return "InputPages";
        }


        protected override void OnInitialize() {
            base.OnInitialize();
        }

        protected override void OnActivate() {
            base.OnActivate();
        }

        public int CurrentPageNum {
            get { return this._currentPageNum; }
            // The setter is private, so only GoNextPage and GoPrevPage change the page; assigning
            // the same value returns early without notifications.
            private set {
                if(this._currentPageNum == value) return;
                this._currentPageNum = value;
                this.NotifyOfPropertyChange(nameof(this.CurrentPageNum));
                this.NotifyOfPropertyChange(() => this.CurrentPage);
                this.NotifyOfPropertyChange(() => this.CurrentPageId);
                this.NotifyOfPropertyChange(() => this.IsFirstPage);
                this.NotifyOfPropertyChange(() => this.IsLastPage);
            }
        }

        public PageBase CurrentPage {
            get {
                return GetPage(this._currentPageNum);
            }
        }

        public bool IsFirstPage {
            get { return this._currentPageNum == 1; }
        }

        public bool IsLastPage {
            // The page count 3 also appears in GetPage and GoNextPage, so all three must change
            // together.
            get { return this._currentPageNum == 3; }
        }

        public string CurrentPageId {
            get {
                // For example, page 2 gives "P2".
                return "P"+this._currentPageNum;
            }
        }

        public PageBase GetPage(int num) {
            switch(num) {
                case 1:
                    return this.Page1;
                case 2:
                    return this.Page2;
                case 3:
                    return this.Page3;
                // Any number outside 1 to 3, such as 0 or 4, falls back to Page1.
                default:
                    return this.Page1;
            }
        }

        public void GoNextPage() {
            // Repeats the command's guard, so direct calls cannot go past page 3.
            if(this._currentPageNum == 3) {
                return;
            }
            // Changed through the property so that notifications fire.
            this.CurrentPageNum++;
        }

        public void GoPrevPage() {
            if(this._currentPageNum == 1) {
                return;
            }
            this.CurrentPageNum--;
        }
    }
}
