// Plays the host's part: the scene a .unity file would hold, frames with input and pointer
// events, then script code calling the model through the registered CLR bindings.
using System;
using System.IO;
using ETModel;
using ILRuntime.Runtime.Generated;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    public static void Main()
    {
        string streamingAssets = Path.Combine(Path.GetTempPath(), "example-streaming-assets");
        // ScreenShot.png is read back from this folder further down; Directory.CreateDirectory
        // leaves an existing folder as it is, so repeated runs reuse it.
        Directory.CreateDirectory(streamingAssets);
        Engine.SetStreamingAssetsPath(streamingAssets);
        Engine.SetPlatform(RuntimePlatform.WindowsEditor);
        Engine.SetScreen(4, 2, new byte[] { 255, 0, 0, 0, 255, 0, 0, 0, 255, 9, 9, 9, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 });

        GameObject target = new GameObject("Target");
        TouchUtils touch = new GameObject("Main Camera").AddComponent<TouchUtils>();
        touch.target = target;
        touch.distance = 5;
        touch.OpenRota = touch.OpenMove = touch.OpenZoom = true;
        touch.moveEvent = go => Console.WriteLine("moveEvent: " + go);
        // The lambda captures touch, so it prints the distance at the moment the event fires, not
        // the 5 set above.
        touch.zoomEvent = go => Console.WriteLine("zoomEvent: distance " + touch.distance);

        TweenUGUI tween = new GameObject("Panel").AddComponent<TweenUGUI>();
        tween.curveTest = AnimationCurve.Linear(0, 0, 1, 1);
        tween.TimeClamp = 0.5f;
        tween.EndPoint = new Vector3(10, 0, 0);
        tween.tickStartEvent += () => Console.WriteLine("tickStartEvent: panel at " + tween.transform.position);
        tween.tickEndEvent += () => Console.WriteLine("tickEndEvent: panel at " + tween.transform.position);

        GameObject ok = new GameObject("OK"), cancel = new GameObject("Cancel");
        // onClick is assigned, not added to, so a later assignment would replace this handler.
        EventTriggerListener.Get(ok).onClick = go => Console.WriteLine("onClick: " + go);
        EventTriggerListener.Get(cancel).onClick = go => Console.WriteLine("onClick: " + go);

        GameObject prefab = new GameObject("Coin");
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "coin sprite" };
        // Registered under the same path that LoadSprite and PrefabManager.New receive further
        // down, so this has to come before them.
        Engine.AddResource("Prefabs/Coin", prefab);
        ResourcesManager resources = new GameObject("ResourcesManager").AddComponent<ResourcesManager>();
        CaptureScreenUtils capture = new GameObject("Capture").AddComponent<CaptureScreenUtils>();

        Engine.Frame(0.02f);
        Engine.SetAxis("Horizontal", 1);
        Engine.Press(KeyCode.B);
        Engine.Frame(0.02f);
        Console.WriteLine("camera at " + touch.transform.position + ", " + Distance(touch.transform.position, target.transform.position) + " from the target at " + target.transform.position);
        Engine.SetAxis("Horizontal", 0);
        Engine.SetAxis("Mouse ScrollWheel", 1);
        Engine.Frame(0.02f);
        Engine.SetAxis("Mouse ScrollWheel", 0);
        // Each loop passes 30 × 0.02 = 0.6 of frame time.
        for (int i = 0; i < 30; i++) Engine.Frame(0.02f);
        Engine.Press(KeyCode.N, KeyCode.Space);
        for (int i = 0; i < 30; i++) Engine.Frame(0.02f);

        ExecuteEvents.Execute(ok, new PointerEventData(), ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(cancel, new PointerEventData(), ExecuteEvents.pointerClickHandler);
        Console.WriteLine("LoadSprite: " + resources.LoadSprite("Prefabs/Coin"));
        Console.WriteLine("PrefabManager.New: " + PrefabManager.New("Prefabs/Coin"));
        // FileInfo.Length throws FileNotFoundException when the file is missing, so ScreenShot.png
        // must already exist by this point.
        Console.WriteLine("screenshot: " + new FileInfo(Path.Combine(streamingAssets, "ScreenShot.png")).Length + " bytes PNG");
        // Rect(1, 0, 2, 2) starts at x 1, y 0 and is 2 by 2, so it spans x 1 to 3 and the full
        // height of the 4 by 2 screen set at the start.
        capture.CaptureScreen(new Rect(1, 0, 2, 2));
        Console.WriteLine("CaptureScreen 2x2: " + new FileInfo(Path.Combine(streamingAssets, "ScreenShot.png")).Length + " bytes PNG");

        // The field reads at the end go through GlobalConfigComponent.Instance, which only its
        // Awake sets, so the component is added before them.
        new GameObject("Global").AddComponent<GlobalConfigComponent>();
        ILRuntime.Runtime.Enviorment.AppDomain app = new ILRuntime.Runtime.Enviorment.AppDomain();
        // Invoke and GetField only find members registered here and throw NotSupportedException
        // for any other, so this runs before them.
        CLRBindings.Initialize(app);
        // Instance is static, so no instance is passed; the first read creates the PlayerComponent
        // that the next two calls use.
        object players = app.Invoke(typeof(PlayerComponent).GetProperty("Instance").GetGetMethod(), null);
        // For the setter, players goes on the stack first and the new Player above it.
        app.Invoke(typeof(PlayerComponent).GetProperty("MyPlayer").GetSetMethod(), players, new Player());
        Console.WriteLine("PlayerComponent.Instance.MyPlayer: " + app.Invoke(typeof(PlayerComponent).GetProperty("MyPlayer").GetGetMethod(), players));
        // IdGenerater counts up from 0 with Interlocked.Increment, so when no id was drawn before,
        // these print 1, then 2.
        Console.WriteLine("IdGenerater.GenerateInstanceId: " + app.Invoke(typeof(IdGenerater).GetMethod("GenerateInstanceId"), null)
            + ", then " + app.Invoke(typeof(IdGenerater).GetMethod("GenerateInstanceId"), null));
        // A static field is read with a null instance; GlobalProto is then read from the object
        // this returns.
        object config = app.GetField(typeof(GlobalConfigComponent).GetField("Instance"), null);
        object proto = app.GetField(typeof(GlobalConfigComponent).GetField("GlobalProto"), config);
        Console.WriteLine("GlobalConfigComponent.Instance.GlobalProto.Address: " + app.GetField(typeof(GlobalProto).GetField("Address"), proto));
    }

    /// <summary>
    /// Straight-line distance; for example, 5 between (3, 4, 0) and the origin.
    /// </summary>
    static float Distance(Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return Mathf.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}
