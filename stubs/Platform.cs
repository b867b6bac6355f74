// Stand-in for the VR platform's core (namespace Varwin): the scene logic's start, logic variables, wrappers, the object collection and the logic editor's helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

namespace Varwin
{
    public abstract class SceneLogic : MonoBehaviour
    {
        protected abstract void Setup();

        protected abstract void Events();

        protected abstract IEnumerator Run();

        protected virtual void OnPlatformModeChangedToVr() { }

        protected virtual void OnPlatformModeChangedToDesktop() { }

        /// <summary>
        /// The host's start: every LogicVariable field gets a variable, then the logic sets up,
        /// registers its events and runs.
        /// </summary>
        public void StartLogic()
        {
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.FieldType == typeof(LogicVariable)) field.SetValue(this, new LogicVariable(this));
            }
            Setup();
            Events();
            StartCoroutine(Run());
        }
    }

    /// <summary>
    /// A variable of the logic. A change starts each handler as a coroutine, and stops the runs
    /// that the previous change started, so the handlers follow the latest value only.
    /// </summary>
    public class LogicVariable
    {
        public delegate IEnumerator ValueChangedHandler(object oldValue, object newValue);

        public event ValueChangedHandler ValueChanged;
        readonly SceneLogic owner;
        readonly List<Coroutine> runs = new List<Coroutine>();
        object value;

        public LogicVariable(SceneLogic owner) { this.owner = owner; }

        public dynamic Value
        {
            get => value;
            set
            {
                object oldValue = this.value;
                if (VCompare.Equals(oldValue, (object)value)) return;
                this.value = value;
                runs.ForEach(Engine.Stop);
                runs.Clear();
                foreach (var handler in ValueChanged?.GetInvocationList() ?? new Delegate[0])
                {
                    runs.Add(owner.StartCoroutine(((ValueChangedHandler)handler)(oldValue, this.value)));
                }
            }
        }
    }

    public class Wrapper
    {
        public readonly GameObject gameObject;

        public Wrapper(GameObject gameObject) { this.gameObject = gameObject; }

        public void Activate() => gameObject.Active = true;

        public void Deactivate() => gameObject.Active = false;

        public bool IsActive() => gameObject.Active;

        public bool IsInactive() => !gameObject.Active;

        public T GetBehaviour<T>() where T : Component, new() => gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
    }

    public class WrapperList : List<Wrapper>
    {
        public WrapperList(IEnumerable<Wrapper> wrappers) : base(wrappers) { }

        public void Activate() => ForEach(wrapper => wrapper.Activate());

        public void Deactivate() => ForEach(wrapper => wrapper.Deactivate());

        public List<T> GetBehaviour<T>() where T : Component, new() => ConvertAll(wrapper => wrapper.GetBehaviour<T>());
    }

    /// <summary>
    /// The scene's objects as the host registers them, by id.
    /// </summary>
    public static class Collection
    {
        static readonly SortedDictionary<int, Wrapper> byId = new SortedDictionary<int, Wrapper>();
        static readonly Dictionary<GameObject, Wrapper> byObject = new Dictionary<GameObject, Wrapper>();

        public static IEnumerable<Wrapper> All => byId.Values;

        public static void Clear()
        {
            byId.Clear();
            byObject.Clear();
        }

        public static void Register(int id, Wrapper wrapper)
        {
            byId[id] = wrapper;
            byObject[wrapper.gameObject] = wrapper;
        }

        public static Wrapper Of(GameObject gameObject) => byObject[gameObject];

        public static dynamic Get(int id) => byId.TryGetValue(id, out var wrapper) ? wrapper : null;

        public static WrapperList Get(string typeFullName) => new WrapperList(byId.Values.Where(wrapper => wrapper.GetType().FullName == typeFullName));

        public static WrapperList GetChildren(object wrapper) => new WrapperList(((Wrapper)wrapper).gameObject.Children.Where(byObject.ContainsKey).Select(Of));
    }

    public static class VList
    {
        public static dynamic GetItem(object list, object index, bool flag)
        {
            var items = (IList)list;
            int position = index == null ? 0 : Convert.ToInt32(index, CultureInfo.InvariantCulture);
            return position >= 0 && position < items.Count ? items[position] : null;
        }

        public static bool Contains(object list, object item) => GetItemIndexOf(list, item) != 0;

        // One-based; 0 when the item is absent.
        public static int GetItemIndexOf(object list, object item)
        {
            var items = ((IEnumerable)list).Cast<object>().ToList();
            return items.FindIndex(x => VCompare.Equals(x, item)) + 1;
        }
    }

    public static class VMath
    {
        public static dynamic Sum(object a, object b) => (a ?? 0) is int x && (b ?? 0) is int y ? x + y : (object)(Number(a) + Number(b));

        public static dynamic Division(object a, object b) => Number(a) / Number(b);

        public static dynamic RoundDown(object a) => Math.Floor(Number(a));

        internal static double Number(object value) => Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }

    public static class VCompare
    {
        public new static bool Equals(object a, object b) => IsNumber(a) && IsNumber(b) ? VMath.Number(a) == VMath.Number(b) : object.Equals(a, b);

        public static bool NotEquals(object a, object b) => !Equals(a, b);

        public static bool Less(object a, object b) => VMath.Number(a) < VMath.Number(b);

        public static bool Greater(object a, object b) => VMath.Number(a) > VMath.Number(b);

        public static bool NotEmpty(object value) => value switch
        {
            bool flag => flag,
            null => false,
            string text => text.Length > 0,
            _ => true
        };

        internal static bool IsNumber(object value) => value is sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal;
    }

    public static class VString
    {
        public static string Concat(params object[] values) => string.Concat(values.Select(ConvertToString));

        public static string ConvertToString(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public static class DynamicCast
    {
        public static float ConvertToFloat(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);
    }

    public static class DynamicValueDictionary
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void Set(string key, object value) => values[key] = value;

        public static dynamic Get(string key) => values.TryGetValue(key, out var value) ? value : null;
    }

    public interface IBlocklyLogger
    {
        void Log(string blockId);
    }

    public static class BlocklyLogger
    {
        class Scope : IBlocklyLogger
        {
            public string RunningBlock;

            public void Log(string blockId) => RunningBlock = blockId;
        }

        public static IBlocklyLogger EnterScope(string blockId) => new Scope { RunningBlock = blockId };

        public static void ExitScope(IBlocklyLogger logger) { }
    }

    public static class LogicUtils
    {
        /// <summary>
        /// Subscribes to the named event of the target, or of each object in a list of targets,
        /// a delegate that starts the logic's named method as a coroutine with the event's arguments.
        /// </summary>
        public static void AddEventHandler(SceneLogic logic, object target, string eventName, string handlerName)
        {
            var method = logic.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Action<object[]> start = arguments => logic.StartCoroutine((IEnumerator)method.Invoke(logic, arguments));
            foreach (var item in target is IEnumerable items ? items.Cast<object>() : new[] { target })
            {
                var eventInfo = item.GetType().GetEvent(eventName);
                var parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                var arguments = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
                var body = Expression.Invoke(Expression.Constant(start), arguments);
                eventInfo.AddEventHandler(item, Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile());
            }
        }
    }

    public static class DebugUtils
    {
        public static void ExecuteActionWithTryCatch(Action action, GameObject context)
        {
            ExecuteFunctionWithTryCatch(() => { action(); return true; }, context);
        }

        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject context)
        {
            try
            {
                return function();
            }
            catch (Exception e)
            {
                Debug.LogError($"{context.Name}: {e.GetType().Name}: {e.Message}");
                return default;
            }
        }
    }

    public static class Validation
    {
        public static bool ValidateAndConvert(object value, Type type, out dynamic converted)
        {
            converted = null;
            if (type.IsInstanceOfType(value)) converted = value;
            else if (type.IsEnum && value is string name && Enum.IsDefined(type, name)) converted = Enum.Parse(type, name);
            else if (!type.IsEnum && (value is string || VCompare.IsNumber(value)))
            {
                try
                {
                    converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    return false;
                }
            }
            return (object)converted != null;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetSetterValidateError(object wrapper, object value, string property) =>
            $"{wrapper.GetType().Name}.{property} cannot take {value ?? "null"} of type {value?.GetType().Name ?? "null"}";
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class VariableAttribute : Attribute
    {
        public readonly string En, Ko, Zh, Ru;

        public VariableAttribute(string en, string ko, string zh, string ru)
        {
            En = en;
            Ko = ko;
            Zh = zh;
            Ru = ru;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SourceTypeContainerAttribute : Attribute
    {
        public readonly Type Type;

        public SourceTypeContainerAttribute(Type type) { Type = type; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreLogicEditorGetterAttribute : Attribute { }
}
