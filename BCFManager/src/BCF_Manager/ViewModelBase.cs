/*
 * Re-raises property changes reported by the wrapped BindableModel as INotifyPropertyChanged
 * events, always on the dispatcher of the thread that constructed the view model.
 */
using BCFMCore;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace BCF_Manager
{
    internal class ViewModelBase : System.ComponentModel.INotifyPropertyChanged
    {
        private readonly BindableModel _model;
        private readonly DNETPropertyChangedCallback _callback;

        #region Dispatcher

        private readonly Dispatcher _dispatcher;

        #endregion

        public ViewModelBase(BindableModel model)
        {
            
            this._callback = new DNETPropertyChangedCallback(OnModelPropertyChanged);
            this._model = model;
            this._model.Bind(_callback);

            // Captured at construction, so the view model should be built on the thread whose
            // handlers must receive PropertyChanged.
            this._dispatcher = Dispatcher.CurrentDispatcher;
        }

        protected virtual void OnModelPropertyChanged(PropertyChangedArgs args)
        {
            OnPropertyChanged(args.PropertyChanged);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Dispatcher.Invoke is synchronous, so the model's callback thread blocks until every
            // handler has run on the captured dispatcher.
            _dispatcher.Invoke(() =>
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }, DispatcherPriority.Normal);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
