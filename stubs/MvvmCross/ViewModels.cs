// Stands in for MvvmCross (MvvmCross.Core.ViewModels). A small stand-in: only the members the
// app's view models use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Input;
using MvvmCross.Forms.Presenter.Core;

namespace MvvmCross.Core.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>Raises for the property named by <c>() => Property</c>.</summary>
        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression u ? u.Operand : property.Body;
            RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }
    }

    public interface IMvxViewModel { }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        /// <summary>Shows the page of <typeparamref name="TViewModel"/>; its view model gets <paramref name="bundle"/>.</summary>
        protected void ShowViewModel<TViewModel>(IMvxBundle bundle) where TViewModel : IMvxViewModel
            => MvxFormsPagePresenter.Running.Show(typeof(TViewModel), bundle);

        /// <summary>Pops the page showing <paramref name="viewModel"/>.</summary>
        protected void Close(IMvxViewModel viewModel) => MvxFormsPagePresenter.Running.Close(viewModel);

        /// <summary>Called by the presenter with the bundle the view model was shown with.</summary>
        protected internal virtual void InitFromBundle(IMvxBundle parameters) { }

        protected virtual void SaveStateToBundle(IMvxBundle bundle) { }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public class MvxCommand : ICommand
    {
        readonly Action execute;

        public MvxCommand(Action execute) { this.execute = execute; }

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute();
    }

    /// <summary>A command with a parameter; a string parameter (from XAML) is converted to <typeparamref name="T"/>.</summary>
    public class MvxCommand<T> : ICommand
    {
        readonly Action<T> execute;

        public MvxCommand(Action<T> execute) { this.execute = execute; }

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            if (parameter == null) { execute(default(T)); return; }
            if (parameter is T t) { execute(t); return; }
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            execute((T)(type.IsEnum
                ? Enum.Parse(type, parameter.ToString(), true)
                : Convert.ChangeType(parameter, type, CultureInfo.InvariantCulture)));
        }
    }

    public abstract class MvxApplication
    {
        internal Type AppStart { get; private set; }

        public virtual void Initialize() { }

        /// <summary>Names the view model the presenter shows first.</summary>
        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => AppStart = typeof(TViewModel);
    }
}
