/*
 * Reflection shims. Events are looked up by name through GetRuntimeEvent, and the accessor getters
 * return null for a non-public add or remove accessor unless their flag is true.
 */
using System.Linq.Expressions;
using System.Reflection;

namespace Obberio.UI.Interactions;

public static class ReflectionExtensions
{
    public static EventInfo GetEvent(this Type type, string name)
        => type.GetRuntimeEvent(name);

    public static MethodInfo GetAddMethod(this EventInfo eventInfo, bool nonPublic = false)
    {
        if (!nonPublic && !eventInfo.AddMethod.IsPublic)
            return null;
        return eventInfo.AddMethod;
    }

    public static MethodInfo GetRemoveMethod(this EventInfo eventInfo, bool noninternal = false)
    {
        if (!noninternal && !eventInfo.RemoveMethod.IsPublic)
            return null;
        return eventInfo.RemoveMethod;
    }
}
