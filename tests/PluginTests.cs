/*
 * Checks that PluginHost finds the Inventor plug-in and that its retriever answers only for the
 * Inventor process name, in any letter case.
 */
using System.Linq;
using Finkit.ManicTime.Shared.Plugins;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Xunit;

namespace Plugins.AutoDeskInventor.Tests;

public class PluginTests
{
    [Fact]
    public void HostFindsPluginWhichRegistersTheInventorRetriever()
    {
        var registry = new ServiceRegistry();

        PluginHost.LoadPlugins(typeof(PluginRegistrator).Assembly, registry);

        // Assert.Single also fails if the plug-in registers the retriever twice or registers a
        // second retriever.
        Assert.IsType<InventorRetriever>(Assert.Single(registry.GetInstances<IDocumentRetreiver>()));
    }

    [Fact]
    public void RetrieverAnswersForInventorInAnyCaseOnly()
    {
        var retriever = new ProcessCheck();

        Assert.True(retriever.Matches("Inventor"));
        Assert.True(retriever.Matches("INVENTOR"));
        Assert.False(retriever.Matches("notepad"));
    }

    [Fact]
    public void InventorWithNoRunningInstanceHasNoDocument()
    {
        IDocumentRetreiver retriever = new InventorRetriever();

        Assert.Null(retriever.GetDocumentInfo(new ApplicationInfo { ProcessName = "Inventor" }));
    }

    /// <summary>
    /// The subclass exposes the protected CheckForProcess, so the name test reaches the process
    /// filter without any document lookup.
    /// </summary>
    private sealed class ProcessCheck : InventorRetriever
    {
        public bool Matches(string processName)
        {
            return CheckForProcess(new ApplicationInfo { ProcessName = processName });
        }
    }
}
