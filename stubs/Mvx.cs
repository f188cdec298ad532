// Stand-in for MvvmCross's IoC container (MvvmCross is not served here).
namespace MvvmCross.Platform
{
    public static class Mvx
    {
        private static readonly Dictionary<Type, Func<object>> Factories = new Dictionary<Type, Func<object>>();
        private static readonly List<(Type Type, Action Action)> Callbacks = new List<(Type, Action)>();

        public static void RegisterSingleton<T>(T instance) => Register(typeof(T), () => instance);

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TType : TInterface
        {
            var instance = new Lazy<object>(() =>
            {
                var constructor = typeof(TType).GetConstructors()[0];
                return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            });
            Register(typeof(TInterface), () => instance.Value);
        }

        public static T Resolve<T>() => (T)Resolve(typeof(T));

        public static void CallbackWhenRegistered<T>(Action action)
        {
            Callbacks.Add((typeof(T), action));
            RunCallbacks();
        }

        public static void Warning(string format, params object[] args) => Console.Error.WriteLine("Warning: " + format, args);

        private static object Resolve(Type type) =>
            Factories.TryGetValue(type, out var factory) ? factory() : throw new InvalidOperationException(type + " is not registered");

        private static void Register(Type type, Func<object> factory)
        {
            Factories[type] = factory;
            RunCallbacks();
        }

        private static void RunCallbacks()
        {
            var ready = Callbacks.FindAll(callback => Factories.ContainsKey(callback.Type));
            Callbacks.RemoveAll(ready.Contains);
            ready.ForEach(callback => callback.Action());
        }
    }
}
