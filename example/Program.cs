// Does ManicTime's part: loads the plug-in assembly, constructs its [Plugin] classes with a
// service registry, then asks every registered document retriever about each process named
// on the command line.
using System;
using System.Linq;
using System.Reflection;
using Finkit.ManicTime.Shared.Plugins;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

var registry = new ServiceRegistry();
PluginHost.LoadPlugins(Assembly.Load("Plugins.AutoDeskInventor"), registry);
foreach (var processName in args)
{
    // Instances come back only when registered under exactly IDocumentRetreiver; anything
    // registered under its concrete type is not listed here.
    foreach (var retriever in registry.GetInstances<IDocumentRetreiver>())
    {
        var document = retriever.GetDocumentInfo(new ApplicationInfo { ProcessName = processName });
        var answer = document == null
            ? "no document"
            : $"{document.DocumentGroupName} | {document.DocumentName} | {document.DocumentType}";
        Console.WriteLine($"{processName}: {retriever.GetType().Name}: {answer}");
    }
}

public static class PluginHost
{
    public static void LoadPlugins(Assembly assembly, IServiceRegistry registry)
    {
        // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot be
        // loaded, so one bad type stops every plug-in from loading.
        foreach (var type in assembly.GetTypes().Where(type => type.IsDefined(typeof(PluginAttribute))))
        {
            // Each [Plugin] class needs a public constructor taking one argument that accepts the
            // registry, or this throws MissingMethodException.
            Activator.CreateInstance(type, registry);
        }
    }
}
