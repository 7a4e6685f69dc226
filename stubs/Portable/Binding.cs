// Stand-in for MvvmCross 3's data binding (Cirrious.MvvmCross.Binding): a binding context that
// carries the view model, property bindings from a view model property to a view property (one-way,
// or two-way through the view's "NameChanged" event), inline binding targets and fluent binding
// sets. Written from this app's calls; not the library's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Cirrious.MvvmCross.Binding
{
    /// <summary>
    /// Only three modes exist here; MvvmCross also defines OneTime and OneWayToSource, so code
    /// naming those does not compile against this stub.
    /// </summary>
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
    }
}

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void RegisterBinding(MvxPropertyBinding binding);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<MvxPropertyBinding> _bindings = new List<MvxPropertyBinding>();
        object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                foreach (var binding in _bindings.ToList())
                    binding.SetSource(value);
            }
        }

        public void RegisterBinding(MvxPropertyBinding binding)
        {
            _bindings.Add(binding);
            binding.SetSource(_dataContext);
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings)
                binding.Dispose();
            _bindings.Clear();
        }
    }

    /// <summary>Binds one view property to one view model property.</summary>
    public class MvxPropertyBinding : IDisposable
    {
        readonly object _target;
        readonly PropertyInfo _targetProperty;
        readonly PropertyInfo _sourceProperty;
        readonly EventInfo _targetChanged;
        readonly Delegate _targetChangedHandler;
        INotifyPropertyChanged _observed;
        object _source;
        bool _updatingTarget;

        public MvxPropertyBinding(object target, LambdaExpression targetPath, LambdaExpression sourcePath, MvxBindingMode mode)
        {
            _target = target;
            _targetProperty = Property(targetPath);
            _sourceProperty = Property(sourcePath);
            // Only an explicit TwoWay hooks the view's changed event here, so Default always
            // behaves as one-way. MvvmCross instead resolves Default to the target binding's own
            // default mode, which for editable text views is two-way.
            if (mode == MvxBindingMode.TwoWay)
            {
                _targetChanged = target.GetType().GetEvent(_targetProperty.Name + "Changed");
                if (_targetChanged != null)
                {
                    var parameters = _targetChanged.EventHandlerType.GetMethod("Invoke").GetParameters()
                        .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                    var body = Expression.Call(Expression.Constant(this), GetType().GetMethod("UpdateSource", BindingFlags.NonPublic | BindingFlags.Instance));
                    _targetChangedHandler = Expression.Lambda(_targetChanged.EventHandlerType, body, parameters).Compile();
                    _targetChanged.AddEventHandler(target, _targetChangedHandler);
                }
            }
        }

        static PropertyInfo Property(LambdaExpression expression)
        {
            var body = expression.Body;
            while (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            // Only a single-member path is taken: for x => x.A.B the member read is B, looked up
            // on the data context itself. MvvmCross walks the whole path, A then B.
            return (PropertyInfo)((MemberExpression)body).Member;
        }

        public void SetSource(object source)
        {
            if (_observed != null)
                _observed.PropertyChanged -= OnSourcePropertyChanged;
            _source = source;
            _observed = source as INotifyPropertyChanged;
            if (_observed != null)
                _observed.PropertyChanged += OnSourcePropertyChanged;
            UpdateTarget();
        }

        void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _sourceProperty.Name)
                UpdateTarget();
        }

        void UpdateTarget()
        {
            if (_source == null)
                return;
            var value = _sourceProperty.GetValue(_source);
            _updatingTarget = true;
            try
            {
                _targetProperty.SetValue(_target, ConvertTo(value, _targetProperty.PropertyType));
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        void UpdateSource()
        {
            if (_updatingTarget || _source == null)
                return;
            if (_sourceProperty.CanWrite)
                _sourceProperty.SetValue(_source, ConvertTo(_targetProperty.GetValue(_target), _sourceProperty.PropertyType));
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            if (_observed != null)
                _observed.PropertyChanged -= OnSourcePropertyChanged;
            _observed = null;
            if (_targetChanged != null)
                _targetChanged.RemoveEventHandler(_target, _targetChangedHandler);
        }
    }

    public class MvxInlineBindingTarget<TViewModel>
    {
        public MvxInlineBindingTarget(IMvxBindingContextOwner bindingContextOwner)
        {
            BindingContextOwner = bindingContextOwner;
        }

        public IMvxBindingContextOwner BindingContextOwner { get; private set; }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxInlineBindingTarget<TViewModel> CreateInlineBindingTarget<TViewModel>(this IMvxBindingContextOwner owner)
        {
            return new MvxInlineBindingTarget<TViewModel>(owner);
        }

        public static TTarget Bind<TTarget, TViewModel>(this TTarget target, MvxInlineBindingTarget<TViewModel> bindingTarget,
            Expression<Func<TTarget, object>> targetPropertyPath, Expression<Func<TViewModel, object>> sourcePropertyPath,
            string converterName = null, object converterParameter = null, object fallbackValue = null,
            MvxBindingMode mode = MvxBindingMode.Default)
        {
            // The converter name, converter parameter and fallback value are ignored here, and the
            // value passes unconverted. MvvmCross applies the named value converter and uses the
            // fallback when the source gives no value.
            bindingTarget.BindingContextOwner.BindingContext.RegisterBinding(
                new MvxPropertyBinding(target, targetPropertyPath, sourcePropertyPath, mode));
            return target;
        }

        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget owner)
            where TOwningTarget : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(owner);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxBindingContextOwner
    {
        readonly TOwningTarget _owner;
        readonly List<Func<MvxPropertyBinding>> _descriptions = new List<Func<MvxPropertyBinding>>();

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _descriptions.Add(description.Create);
            return description;
        }

        public void Apply()
        {
            foreach (var description in _descriptions)
                _owner.BindingContext.RegisterBinding(description());
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        readonly TTarget _target;
        LambdaExpression _targetPath;
        LambdaExpression _sourcePath;
        MvxBindingMode _mode;

        public MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath)
        {
            _targetPath = targetPropertyPath;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourcePropertyPath)
        {
            _sourcePath = sourcePropertyPath;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> TwoWay()
        {
            _mode = MvxBindingMode.TwoWay;
            return this;
        }

        internal MvxPropertyBinding Create()
        {
            return new MvxPropertyBinding(_target, _targetPath, _sourcePath, _mode);
        }
    }
}
