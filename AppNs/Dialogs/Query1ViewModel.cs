/*
 * Screen for the Query 1 dialog, which MEF creates as a new instance for each import. OK and
 * Cancel both close the screen, with a true or false result, and deactivation releases any SQL
 * connection the screen holds.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using Caliburn.Micro;
using AppBaseNs.Interfaces;
using Belbeno.Oik.Tm.Interfaces;
using Tin.Core.Commands;

namespace AppNs.Dialogs {
    [Export(typeof(Query1ViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class Query1ViewModel : Screen {

        [Import] IInfrastructure _infr;
        ICommonOikSqlConnection _sqlConnection;


        public Query1ViewModel() {
            this.CancelCommand = new RelayCommand(o => {
                this.TryClose(false);
            });
            this.OkCommand = new RelayCommand(this.TryOk);

            this.DisplayName = "Query 1";
        }

        public ICommand CancelCommand {
            get;
        }

        public ICommand OkCommand {
            get;
        }

        protected override void OnInitialize() {
            base.OnInitialize();
        }

        protected override void OnViewLoaded(object view) {
            base.OnViewLoaded(view);
        }

        protected override void OnDeactivate(bool close) {
            // The null check skips disposal when no connection is held; this runs on every
            // deactivation, not only on close.
            _sqlConnection?.Dispose();
            base.OnDeactivate(close);
        }


        private void TryOk(object obj) {
            this.TryClose(true);
        }
    }
}
