// Stand-in for the host platform's core (namespaces Varwin and Varwin.Public): wrappers, the
// object descriptor, block attributes, value validation, scene logic with its variables and
// object collection, event wiring and block arithmetic. Written from this project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;

namespace Varwin
{
    public class Wrapper
    {
        public Wrapper(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        public GameObject GameObject { get; }

        public void Activate() => GameObject.SetActive(true);

        public void Deactivate() => GameObject.SetActive(false);

        public T GetBehaviour<T>() where T : VarwinBehaviour, new()
        {
            var behaviour = GameObject.GetComponent<T>() ?? GameObject.AddComponent<T>();
            behaviour.Wrapper = this;
            return behaviour;
        }
    }

    /// <summary>Every wrapper of one type (or their behaviours), as Collection.Get(typeName) gives them.</summary>
    public class WrapperGroup : List<object>
    {
        public WrapperGroup(IEnumerable<object> items) : base(items)
        {
        }

        public WrapperGroup GetBehaviour<T>() where T : VarwinBehaviour, new() =>
            new WrapperGroup(this.Cast<Wrapper>().Select(w => w.GetBehaviour<T>()));
    }

    public abstract class SceneLogic : MonoBehaviour
    {
        public delegate IEnumerator ValueChangedHandler(object oldValue, object newValue);

        public readonly List<LogicVariable> Variables = new List<LogicVariable>();

        public class LogicVariable
        {
            private readonly MonoBehaviour owner;
            private object value;

            public LogicVariable(MonoBehaviour owner, string name)
            {
                this.owner = owner;
                Name = name;
            }

            public string Name { get; }

            public event ValueChangedHandler ValueChanged;

            public dynamic Value
            {
                get => value;
                set
                {
                    var old = this.value;
                    this.value = value;
                    if (ValueChanged != null && !Equals(old, this.value))
                        foreach (ValueChangedHandler handler in ValueChanged.GetInvocationList())
                            owner.StartCoroutine(handler(old, this.value));
                }
            }
        }

        public static class Collection
        {
            /// <summary>The scene's objects by id, as the host placed them.</summary>
            public static IDictionary<int, Wrapper> Objects { get; set; } = new Dictionary<int, Wrapper>();

            public static dynamic Get(int id) => Objects.TryGetValue(id, out var wrapper) ? wrapper : null;

            public static dynamic Get(string wrapperTypeName) =>
                new WrapperGroup(Objects.Values.Where(w => w.GetType().FullName == wrapperTypeName));
        }

        /// <summary>The host's start: the variables, PrepareScene to its end, Setup, Events.</summary>
        public void Launch()
        {
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                         .Where(f => f.FieldType == typeof(LogicVariable)))
            {
                var variable = new LogicVariable(this, field.Name);
                field.SetValue(this, variable);
                Variables.Add(variable);
            }
            var preparation = PrepareScene();
            while (preparation.MoveNext())
            {
            }
            Setup();
            Events();
        }

        protected virtual IEnumerator PrepareScene()
        {
            yield break;
        }

        protected virtual void Setup()
        {
        }

        protected virtual void Events()
        {
        }

        protected virtual void OnPlatformModeChangedToVr()
        {
        }

        protected virtual void OnPlatformModeChangedToDesktop()
        {
        }
    }

    public static class LogicUtils
    {
        /// <summary>
        /// Calls the logic's handler with the event's arguments and the sender's wrapper each time
        /// the event fires, and runs what it returns as a coroutine.
        /// </summary>
        public static void AddEventHandler(SceneLogic logic, object target, string eventName, string handlerName)
        {
            if (target is WrapperGroup group)
            {
                foreach (var item in group)
                    AddEventHandler(logic, item, eventName, handlerName);
                return;
            }
            var sender = target as Wrapper ?? ((VarwinBehaviour)target).Wrapper;
            var info = target.GetType().GetEvent(eventName);
            var handler = logic.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Action<object[]> fire = args =>
                logic.StartCoroutine((IEnumerator)handler.Invoke(logic, args.Append(sender).ToArray()));
            var parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            var body = Expression.Invoke(Expression.Constant(fire),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            info.AddEventHandler(target, Expression.Lambda(info.EventHandlerType, body, parameters).Compile());
        }
    }

    public interface IBlocklyLogger
    {
        void Log(string blockId);
    }

    /// <summary>The editor's trace of executed blocks: the ids are opaque and nothing is printed.</summary>
    public class BlocklyLogger : IBlocklyLogger
    {
        public static BlocklyLogger EnterScope(string blockId) => new BlocklyLogger();

        public static void ExitScope(IBlocklyLogger logger)
        {
        }

        public void Log(string blockId)
        {
        }
    }

    public static class Blockly
    {
    }

    /// <summary>Block comparisons: numbers by value whatever their type; null counts as false, 0 and "".</summary>
    public static class VCompare
    {
        public static bool NotEmpty(object value) => value switch
        {
            null => false,
            bool b => b,
            string s => s.Length > 0,
            _ when IsNumber(value) => Convert.ToDouble(value) != 0,
            _ => true
        };

        public static new bool Equals(object a, object b)
        {
            if (a == null || b == null)
                return !NotEmpty(a ?? b);
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDouble(a) == Convert.ToDouble(b);
            return a.Equals(b);
        }

        public static bool Greater(object a, object b) => Number(a) > Number(b);

        public static bool GreaterOrEquals(object a, object b) => Number(a) >= Number(b);

        public static bool LessOrEquals(object a, object b) => Number(a) <= Number(b);

        internal static bool IsNumber(object value) => value is int or long or float or double or decimal or short or byte;

        internal static double Number(object value) => value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }

    public static class VMath
    {
        public static dynamic Sum(object a, object b)
        {
            if ((a ?? 0) is int x && (b ?? 0) is int y)
                return x + y;
            return VCompare.Number(a) + VCompare.Number(b);
        }
    }

    public static class VString
    {
        public static string Concat(params object[] values) =>
            string.Concat(values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
    }

    public static class DynamicCast
    {
        public static Vector3 ConvertToVector3(object x, object y, object z) => new Vector3(ConvertToFloat(x), ConvertToFloat(y), ConvertToFloat(z));

        public static float ConvertToFloat(object value) => (float)VCompare.Number(value);
    }

    public static class Scene
    {
        public static void Load(string sceneId) => PlayerLoop.Report($"scene {sceneId} loaded");
    }

    public static class Validation
    {
        /// <summary>True, with the value converted, when it is of the type or converts to it.</summary>
        public static bool ValidateAndConvert(object value, Type type, out object converted)
        {
            converted = null;
            if (value != null && type.IsInstanceOfType(value))
                converted = value;
            else if (VCompare.IsNumber(value) && type != typeof(bool) && type.IsPrimitive)
                converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return converted != null;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetSetterValidateError(Wrapper wrapper, object value, string setterName) =>
            $"{wrapper.GameObject.name}: \"{value}\" is not a valid value for {setterName}";

        public static string GetMethodValidateError(Wrapper wrapper, object value, string methodName, int argumentIndex) =>
            $"{wrapper.GameObject.name}: \"{value}\" is not a valid argument {argumentIndex} of {methodName}";
    }

    public static class DebugUtils
    {
        public static void ExecuteActionWithTryCatch(Action action, GameObject gameObject) =>
            ExecuteFunctionWithTryCatch(() => { action(); return true; }, gameObject);

        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                Debug.LogError($"{gameObject.name}: {exception.Message}");
                return default;
            }
        }

        public static IEnumerator StartCoroutineWithTryCatch(IEnumerator routine, GameObject gameObject)
        {
            while (ExecuteFunctionWithTryCatch(routine.MoveNext, gameObject))
                yield return routine.Current;
        }
    }
}

namespace Varwin.Public
{
    public class VarwinObject : MonoBehaviour
    {
    }

    public class ComponentReference
    {
        public string Name;
        public Component Component;
    }

    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public List<ComponentReference> Components = new List<ComponentReference>();

        /// <summary>The wrapper the host built for this object.</summary>
        public Wrapper Wrapper;
    }

    /// <summary>A block's names, given as named English, Russian, Chinese and Korean, or as the 44 locale slots.</summary>
    public abstract class BlockNameAttribute : Attribute
    {
        public readonly string[] Names;

        protected BlockNameAttribute(string[] names)
        {
            Names = names;
        }
    }

    public class VarwinComponentAttribute : BlockNameAttribute
    {
        public VarwinComponentAttribute(string nameEn = null, string nameRu = null, string nameZh = null, string nameKo = null)
            : base(new[] { nameEn, nameRu, nameZh, nameKo }) { }
    }

    public class VariableAttribute : BlockNameAttribute
    {
        public VariableAttribute(string nameEn = null, string nameRu = null, string nameZh = null, string nameKo = null)
            : base(new[] { nameEn, nameRu, nameZh, nameKo }) { }

        public VariableAttribute(params string[] names) : base(names) { }
    }

    public class CheckerAttribute : BlockNameAttribute
    {
        public CheckerAttribute(string nameEn = null, string nameRu = null, string nameZh = null, string nameKo = null)
            : base(new[] { nameEn, nameRu, nameZh, nameKo }) { }

        public CheckerAttribute(params string[] names) : base(names) { }
    }

    public class ActionAttribute : BlockNameAttribute
    {
        public ActionAttribute(string nameEn = null, string nameRu = null, string nameZh = null, string nameKo = null)
            : base(new[] { nameEn, nameRu, nameZh, nameKo }) { }

        public ActionAttribute(params string[] names) : base(names) { }
    }

    public class LogicEventAttribute : BlockNameAttribute
    {
        public LogicEventAttribute(string nameEn = null, string nameRu = null, string nameZh = null, string nameKo = null)
            : base(new[] { nameEn, nameRu, nameZh, nameKo }) { }

        public LogicEventAttribute(params string[] names) : base(names) { }
    }

    public class ArgsFormatAttribute : BlockNameAttribute
    {
        public ArgsFormatAttribute(params string[] names) : base(names) { }
    }

    public class SourceTypeContainerAttribute : Attribute
    {
        public readonly Type Type;

        public SourceTypeContainerAttribute(Type type)
        {
            Type = type;
        }
    }
}
