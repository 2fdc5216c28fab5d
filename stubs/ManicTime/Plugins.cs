// Stand-in for ManicTime's plug-in registration API: the host marks plug-in classes with
// [Plugin] and constructs them with its service registry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finkit.ManicTime.Shared.Plugins;

[AttributeUsage(AttributeTargets.Class)]
public class PluginAttribute : Attribute
{
}

public interface IServiceRegistry
{
    void RegisterInstance<T>(T instance);
}

public class ServiceRegistry : IServiceRegistry
{
    private readonly Dictionary<Type, List<object>> instances = new Dictionary<Type, List<object>>();

    public void RegisterInstance<T>(T instance)
    {
        if (!instances.TryGetValue(typeof(T), out var registered))
        {
            registered = new List<object>();
            instances.Add(typeof(T), registered);
        }
        registered.Add(instance);
    }

    public IEnumerable<T> GetInstances<T>()
    {
        return instances.TryGetValue(typeof(T), out var registered) ? registered.Cast<T>() : Enumerable.Empty<T>();
    }
}
