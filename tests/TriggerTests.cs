/*
 * Sends pointer and drag events through the stub ExecuteEvents.Execute to the trigger components,
 * whose callbacks write into calls. One PointerEventData instance is shared, so d == data, a
 * reference comparison since the class defines no operator, shows each handler passes the event
 * data through unchanged. Each test checks the calls list in the order the events were sent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class TriggerTests : EngineTest
{
    readonly PointerEventData data = new PointerEventData();
    readonly List<string> calls = new List<string>();

    [Fact]
    public void DragUpItemGetsBeginDragAndEndWithTheObjectAndTheData()
    {
        GameObject item = new GameObject("item");
        // Get attaches the trigger component to the item.
        DragUpItemEventTrigger drag = DragUpItemEventTrigger.Get(item);
        drag.onDragBegin = (go, d) => calls.Add("begin " + go.name + " " + (d == data));
        drag.onDrag = (go, d) => calls.Add("drag " + go.name + " " + (d == data));
        drag.onDragEnd = (go, d) => calls.Add("end " + go.name + " " + (d == data));
        ExecuteEvents.Execute(item, data, ExecuteEvents.beginDragHandler);
        ExecuteEvents.Execute(item, data, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(item, data, ExecuteEvents.endDragHandler);
        Assert.Equal(new[] { "begin item True", "drag item True", "end item True" }, calls);
    }

    [Fact]
    public void EventTriggerListenerPassesTheObjectItFiredOn()
    {
        GameObject ok = new GameObject("ok"), cancel = new GameObject("cancel");
        EventTriggerListener.Get(ok).onClick = go => calls.Add("click " + go.name);
        EventTriggerListener.Get(cancel).onClick = go => calls.Add("click " + go.name);
        EventTriggerListener.Get(ok).onDown = (go, d) => calls.Add("down " + go.name + " " + (d == data));
        // A second Get returns the existing component instead of adding another.
        Assert.Same(ok.GetComponent<EventTriggerListener>(), EventTriggerListener.Get(ok));
        ExecuteEvents.Execute(ok, data, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(ok, data, ExecuteEvents.pointerDownHandler);
        // With isEnabled false, the next click on ok must record nothing, while cancel still
        // reacts.
        EventTriggerListener.Get(ok).isEnabled = false;
        ExecuteEvents.Execute(ok, data, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(cancel, data, ExecuteEvents.pointerClickHandler);
        // The second click on ok is missing from the expected list.
        Assert.Equal(new[] { "click ok", "down ok True", "click cancel" }, calls);
    }

    [Fact]
    public void PointItemRaisesDownUpAndClick()
    {
        GameObject item = new GameObject("item");
        PointItemEventTrigger point = PointItemEventTrigger.Get(item);
        point.onDown = () => calls.Add("down");
        point.onUp = () => calls.Add("up");
        point.onClick = () => calls.Add("click");
        ExecuteEvents.Execute(item, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(item, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.Execute(item, data, ExecuteEvents.pointerClickHandler);
        // Calls are recorded in the order the events were executed.
        Assert.Equal(new[] { "down", "up", "click" }, calls);
    }

    [Fact]
    public void ScrollViewItemClickPassesTheObject()
    {
        GameObject item = new GameObject("item");
        // onClick receives the GameObject the event was sent to.
        ScrollViewItemEventTrigger.Get(item).onClick = go => calls.Add("click " + go.name);
        ExecuteEvents.Execute(item, data, ExecuteEvents.pointerClickHandler);
        Assert.Equal(new[] { "click item" }, calls);
    }
}
