// Stand-in for Xamarin.iOS ObjCRuntime: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using CoreGraphics;
using Foundation;
using UIKit;

namespace ObjCRuntime
{
    /// <summary>
    /// A method name as the Objective-C runtime would know it. Only the name is kept.
    /// </summary>
    public class Selector
    {
        public Selector(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The runtime class of an object: its registered name (from [Register]) or its type name.
    /// </summary>
    public class Class
    {
        public Class(Type type)
        {
            // Only a name is taken from the type. The Xamarin Class wraps a native class handle;
            // this one has no Handle and registers nothing with a runtime.
            Name = Registrar.RegisteredName(type);
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Finds classes by the name they are registered under and creates them the way the runtime
    /// would (through the handle constructor first).
    /// </summary>
    internal static class Registrar
    {
        private static readonly object Gate = new object();
        private static readonly HashSet<Assembly> Scanned = new HashSet<Assembly>();
        private static readonly Dictionary<string, List<Type>> ByRegisteredName = new Dictionary<string, List<Type>>();
        private static readonly Dictionary<string, List<Type>> ByTypeName = new Dictionary<string, List<Type>>();

        public static string RegisteredName(Type type)
        {
            var attribute = type.GetCustomAttribute<RegisterAttribute>(false);
            if (attribute != null && !string.IsNullOrEmpty(attribute.Name))
            {
                return attribute.Name;
            }

            var name = type.Name;
            var tick = name.IndexOf('`');
            return tick < 0 ? name : name.Substring(0, tick);
        }

        /// <summary>
        /// The class registered under <paramref name="name"/> that derives from
        /// <paramref name="baseType"/>; failing that, a class of that simple name; else null.
        /// </summary>
        public static Type FindRegistered(string name, Type baseType)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            lock (Gate)
            {
                ScanLoadedAssemblies();
                // The fallback to a type's plain name can find classes that the Objective-C
                // runtime would not. On a device a class is looked up only by the name it is
                // registered under.
                return Pick(ByRegisteredName, name, baseType) ?? Pick(ByTypeName, name, baseType);
            }
        }

        private static Type Pick(Dictionary<string, List<Type>> map, string name, Type baseType)
        {
            if (map.TryGetValue(name, out var types))
            {
                return types.FirstOrDefault(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters);
            }

            return null;
        }

        private static void ScanLoadedAssemblies()
        {
            var pending = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                pending.Enqueue(entry);
            }

            while (pending.Count > 0)
            {
                var assembly = pending.Dequeue();
                if (assembly.IsDynamic || Scanned.Contains(assembly) || IsFrameworkAssembly(assembly.GetName().Name))
                {
                    continue;
                }

                Scanned.Add(assembly);
                foreach (var type in TypesOf(assembly))
                {
                    if (!typeof(NSObject).IsAssignableFrom(type))
                    {
                        continue;
                    }

                    var attribute = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (attribute != null && !string.IsNullOrEmpty(attribute.Name))
                    {
                        Add(ByRegisteredName, attribute.Name, type);
                    }

                    Add(ByTypeName, TypeName(type), type);
                }

                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (IsFrameworkAssembly(reference.Name))
                    {
                        continue;
                    }

                    try
                    {
                        pending.Enqueue(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                        // A reference that cannot be loaded holds no classes for us.
                    }
                }
            }
        }

        internal static string TypeName(Type type)
        {
            var name = type.Name;
            var tick = name.IndexOf('`');
            return tick < 0 ? name : name.Substring(0, tick);
        }

        private static void Add(Dictionary<string, List<Type>> map, string name, Type type)
        {
            if (!map.TryGetValue(name, out var list))
            {
                list = new List<Type>();
                map[name] = list;
            }

            if (!list.Contains(type))
            {
                list.Add(type);
            }
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
            catch (Exception)
            {
                return Array.Empty<Type>();
            }
        }

        private static bool IsFrameworkAssembly(string name)
        {
            if (name == null)
            {
                return true;
            }

            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal)
                || name.StartsWith("Microsoft.", StringComparison.Ordinal) || name.StartsWith("xunit", StringComparison.Ordinal)
                || name == "Newtonsoft.Json" || name.StartsWith("testhost", StringComparison.Ordinal);
        }

        /// <summary>
        /// Creates an instance the way the runtime would: the (IntPtr handle) constructor first,
        /// then the parameterless one, then (CGRect). Exceptions from the constructor come out
        /// unwrapped.
        /// </summary>
        public static object Create(Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            try
            {
                var handleConstructor = type.GetConstructor(flags, null, new[] { typeof(IntPtr) }, null);
                if (handleConstructor != null && typeof(NSObject).IsAssignableFrom(type))
                {
                    return handleConstructor.Invoke(new object[] { NSObject.NewHandle() });
                }

                var plain = type.GetConstructor(flags, null, Type.EmptyTypes, null);
                if (plain != null)
                {
                    return plain.Invoke(null);
                }

                var framed = type.GetConstructor(flags, null, new[] { typeof(CGRect) }, null);
                if (framed != null)
                {
                    return framed.Invoke(new object[] { CGRect.Empty });
                }

                var styled = type.GetConstructor(flags, null, new[] { typeof(UITableViewCellStyle), typeof(string) }, null);
                if (styled != null)
                {
                    return styled.Invoke(new object[] { UITableViewCellStyle.Default, null });
                }
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }

            throw new MissingMethodException($"{type.FullName} has no constructor the runtime can call ((IntPtr), () or (CGRect)).");
        }
    }
}
