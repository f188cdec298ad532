// Stand-in for MvvmCross's target bindings: the factory registry and the Android target binding.
using MvvmCross.Binding.Bindings.Target.Construction;

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBinding
    {
        void SetValue(object value);
    }

    public interface IMvxTargetBindingFactory
    {
        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void RegisterFactory(IMvxTargetBindingFactory factory);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<IMvxTargetBindingFactory> _factories = new List<IMvxTargetBindingFactory>();

        public void RegisterFactory(IMvxTargetBindingFactory factory) => _factories.Add(factory);

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            binding = _factories.Select(factory => factory.TryCreateBinding(target, targetName, out var made) ? made : null)
                .FirstOrDefault(made => made != null);
            return binding != null;
        }
    }

    public class MvxCustomBindingFactory<TTarget>(string targetName, Func<TTarget, IMvxTargetBinding> bindingCreator)
        : IMvxTargetBindingFactory
    {
        public bool TryCreateBinding(object target, string name, out IMvxTargetBinding binding)
        {
            binding = target is TTarget typed && name == targetName ? bindingCreator(typed) : null;
            return binding != null;
        }
    }
}

namespace MvvmCross.Binding.Droid.Target
{
    public abstract class MvxAndroidTargetBinding(object target) : IMvxTargetBinding
    {
        public object Target { get; } = target;

        public abstract Type TargetType { get; }

        /// <summary>
        /// TargetType is never used here, while MvvmCross converts the value to it before
        /// SetValueImpl.
        /// </summary>
        public void SetValue(object value) => SetValueImpl(Target, value);

        protected abstract void SetValueImpl(object target, object value);
    }
}
