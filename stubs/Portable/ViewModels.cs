// Stand-in for MvvmCross 3's view model layer (Cirrious.MvvmCross.ViewModels): view models,
// commands, requests, presentation hints, the app start and the loader that builds a view
// model for a request. Written from this app's calls; not the library's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Start();
    }

    public class MvxPresentationHint
    {
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IDictionary<string, string> parameterValues = null)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterValues ?? new Dictionary<string, string>();
        }

        public Type ViewModelType { get; set; }

        public IDictionary<string, string> ParameterValues { get; set; }

        /// <summary>The public properties of an object (an anonymous one or a package) as strings.</summary>
        public static IDictionary<string, string> ToParameterValues(object parameterValuesObject)
        {
            var values = new Dictionary<string, string>();
            if (parameterValuesObject == null)
                return values;
            foreach (var property in parameterValuesObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var value = property.CanRead ? property.GetValue(parameterValuesObject) : null;
                if (value != null)
                    values[property.Name] = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return values;
        }
    }

    /// <summary>What the platform does with navigation: show a request, apply a hint.</summary>
    public interface IMvxViewDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }

    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                MvxMainThread.Run(() => handler(this, new PropertyChangedEventArgs(propertyName)));
        }
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void Start()
        {
        }

        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
        {
            var request = new MvxViewModelRequest(typeof(TViewModel), MvxViewModelRequest.ToParameterValues(parameterValuesObject));
            return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(request);
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            return Mvx.Resolve<IMvxViewDispatcher>().ChangePresentation(hint);
        }
    }

    public class MvxCommand : ICommand
    {
        readonly Action _execute;

        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Handlers are dropped, and CanExecute below is fixed at true. MvvmCross's MvxCommand can
        /// take a canExecute function and raises this event through RaiseCanExecuteChanged, so here
        /// a bound button is never disabled.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }

    public class MvxCommand<T> : ICommand
    {
        readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// As in MvxCommand, handlers are dropped and CanExecute is fixed at true. MvvmCross keeps
        /// the handlers and can take a canExecute function.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start()
        {
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel)));
        }
    }

    public abstract class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes()
        {
            return CreatableTypes(GetType().GetTypeInfo().Assembly);
        }

        protected IEnumerable<Type> CreatableTypes(Assembly assembly)
        {
            return assembly.CreatableTypes();
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    /// <summary>
    /// Builds the view model through IoC, calls each Init with the request's values (by
    /// parameter name, or one package object filled from its properties), then Start.
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            foreach (var init in request.ViewModelType.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init"))
            {
                var parameters = init.GetParameters();
                object[] arguments;
                if (parameters.Length == 1 && parameters[0].ParameterType.IsClass && parameters[0].ParameterType != typeof(string))
                {
                    var package = Activator.CreateInstance(parameters[0].ParameterType);
                    foreach (var property in package.GetType().GetProperties().Where(p => p.CanWrite))
                        property.SetValue(package, ReadValue(request, property.Name, property.PropertyType));
                    arguments = new[] { package };
                }
                else
                    arguments = parameters.Select(p => ReadValue(request, p.Name, p.ParameterType)).ToArray();
                try
                {
                    init.Invoke(viewModel, arguments);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            viewModel.Start();
            return viewModel;
        }

        static object ReadValue(MvxViewModelRequest request, string name, Type type)
        {
            string text;
            if (request.ParameterValues == null || !request.ParameterValues.TryGetValue(name, out text) || text == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
