/*
 * Drives the shared dispatcher through its dispatch message, whose text these tests expect to
 * split into an event name and the payload passed to that event's handler.
 */
using System;
using Xunit;

// Messages are sent as the host sends them.
public class NativeDispatcherTests
{
    [Fact]
    public void InstanceIsTheSameEachTime()
    {
        Assert.Same(NativeDispatcher.Instance, NativeDispatcher.Instance);
    }

    [Fact]
    public void RegisterReplacesAndRemoveDrops()
    {
        NativeDispatcher dispatcher = NativeDispatcher.Instance;
        String got = null;
        dispatcher.RegisterEvent("swap", p => got = "old");
        // Registering the same name twice keeps only the later handler.
        dispatcher.RegisterEvent("swap", p => got = p);
        dispatcher.SendMessage("dispatch", "swap|new");
        Assert.Equal("new", got);
        dispatcher.RemoveEvent("swap");
        // With the handler removed, got keeps its last value.
        dispatcher.SendMessage("dispatch", "swap|gone");
        Assert.Equal("new", got);
    }

    [Fact]
    public void OnlyTheFirstPipeSplits()
    {
        NativeDispatcher dispatcher = NativeDispatcher.Instance;
        String got = null;
        dispatcher.RegisterEvent("split", p => got = p);
        dispatcher.SendMessage("dispatch", "split|a|b");
        Assert.Equal("a|b", got);
        // With no pipe, the handler still runs, receiving null.
        dispatcher.SendMessage("dispatch", "split");
        Assert.Null(got);
    }
}
