using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using ETModel;
using ILRuntime.Runtime.Generated;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

// Calls the ETModel members as script code does, through the registered CLR bindings only.
public class BindingTests : EngineTest
{
    /// <summary>
    /// Shift binds tighter than |, so this is 2^40 + 5 = 1099511627781, well above the int range,
    /// so the value only comes back intact if it is carried as a long through the getter and the
    /// protobuf round trip.
    /// </summary>
    const long Id = 1L << 40 | 5;
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so each test gets its own domain with
    /// freshly registered bindings.
    /// </summary>
    readonly AppDomain app = new AppDomain();

    public BindingTests()
    {
        // The bindings must be registered before any Call or Get runs on this domain.
        CLRBindings.Initialize(app);
    }

    /// <summary>
    /// type.GetMethod(name) finds public methods only, and it throws AmbiguousMatchException if the
    /// name is overloaded. Static members take a null instance.
    /// </summary>
    object Call(Type type, string name, object instance, params object[] args)
    {
        return app.Invoke(type.GetMethod(name), instance, args);
    }

    /// <summary>
    /// Static fields are read with a null instance, as in the Instance lookups below.
    /// </summary>
    object Get(Type type, string name, object instance)
    {
        return app.GetField(type.GetField(name), instance);
    }

    [Fact]
    public void PlayerComponentKeepsOneInstanceAndItsPlayer()
    {
        // The getter is static, so the instance argument is null.
        object players = Call(typeof(PlayerComponent), "get_Instance", null);
        Assert.IsType<PlayerComponent>(players);
        // A second call returning the same object shows the instance is kept, not rebuilt.
        Assert.Same(players, Call(typeof(PlayerComponent), "get_Instance", null));
        Player player = new Player();
        Call(typeof(PlayerComponent), "set_MyPlayer", players, player);
        Assert.Same(player, Call(typeof(PlayerComponent), "get_MyPlayer", players));
    }

    [Fact]
    public void ResourcesComponentLoadsGetsAndUnloadsBundles()
    {
        // A GUID-named folder keeps this bundle apart from other runs; the finally block removes
        // it.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // The bundle is a zip archive with the .unity3d name and one entry. The inner using
            // disposes the writer before the archive, so the file is complete before LoadBundle
            // reads it.
            using (ZipArchive zip = new ZipArchive(File.Create(Path.Combine(dir, "ui.unity3d")), ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry("coin.txt").Open()))
            {
                writer.Write("gold coin");
            }
            // Points the streaming assets path at the temp folder so the bare bundle name resolves
            // there.
            Engine.SetStreamingAssetsPath(dir);
            Type type = typeof(ResourcesComponent);
            ResourcesComponent resources = new ResourcesComponent();
            Call(type, "LoadBundle", resources, "ui.unity3d");
            // The asset is found by its name without the extension; the last assertion shows
            // "coin.txt" works too.
            Assert.Equal("gold coin", ((TextAsset)Call(type, "GetAsset", resources, "ui.unity3d", "coin")).text);
            Call(type, "UnloadBundle", resources, "ui.unity3d");
            // After UnloadBundle the lookup must throw, and the message must name the bundle.
            Exception e = Assert.ThrowsAny<Exception>(() => Call(type, "GetAsset", resources, "ui.unity3d", "coin"));
            Assert.Contains("ui.unity3d", e.Message);
            ETTask task = (ETTask)Call(type, "LoadBundleAsync", resources, "ui.unity3d");
            // The async load stays pending until one frame has run.
            Assert.False(task.IsCompleted);
            Engine.Frame(0.1f);
            Assert.True(task.IsCompleted);
            Assert.Equal("gold coin", ((TextAsset)Call(type, "GetAsset", resources, "ui.unity3d", "coin.txt")).text);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void SceneChangeCompletesAfterAFrame()
    {
        // Scene changes likewise complete only after one frame.
        ETTask task = (ETTask)Call(typeof(SceneChangeComponent), "ChangeSceneAsync", new SceneChangeComponent(), "Battle");
        Assert.False(task.IsCompleted);
        Engine.Frame(0.1f);
        Assert.True(task.IsCompleted);
    }

    [Fact]
    public void RewardVideoAdListenerFieldsRoundTrip()
    {
        // The parameterless constructor goes through the domain with no instance.
        object listener = app.Invoke(typeof(RewardVideoAdListener).GetConstructor(Type.EmptyTypes), null);
        Assert.IsType<RewardVideoAdListener>(listener);
        RewardAdInteractionListener inner = new RewardAdInteractionListener();
        ByteDance.Union.RewardVideoAd ad = new ByteDance.Union.RewardVideoAd();
        app.SetField(typeof(RewardVideoAdListener).GetField("rewardAdInteractionListener"), listener, inner);
        app.SetField(typeof(RewardVideoAdListener).GetField("rewardVideoAd"), listener, ad);
        Assert.Same(inner, Get(typeof(RewardVideoAdListener), "rewardAdInteractionListener", listener));
        Assert.Same(ad, Get(typeof(RewardVideoAdListener), "rewardVideoAd", listener));
        (object, string)[] fields =
        {
            (listener, "OnErrorEvent"), (listener, "OnRewardVideoAdLoadEvent"), (listener, "OnRewardVideoCachedEvent"),
            (inner, "OnAdShowEvent"), (inner, "OnAdCloseEvent"), (inner, "OnVideoCompleteEvent"),
            (inner, "OnVideoErrorEvent"), (inner, "OnRewardVerifyEvent")
        };
        List<Action> actions = new List<Action>();
        foreach ((object target, string name) in fields)
        {
            // Each iteration captures its own name variable, so each lambda is a distinct delegate
            // object and Assert.Same can tell which field holds which.
            Action action = () => name.Trim();
            actions.Add(action);
            // The field is looked up on the runtime type of the object that owns it.
            app.SetField(target.GetType().GetField(name), target, action);
        }
        for (int i = 0; i < fields.Length; i++)
        {
            // actions keeps the order of fields, so index i matches the same pair.
            Assert.Same(actions[i], Get(fields[i].Item1.GetType(), fields[i].Item2, fields[i].Item1));
        }
    }

    [Fact]
    public void RpcExceptionCarriesCodeAndStack()
    {
        // Picks the (int, string) overload explicitly.
        ConstructorInfo ctor = typeof(RpcException).GetConstructor(new[] { typeof(int), typeof(string) });
        RpcException e = (RpcException)app.Invoke(ctor, null, 404, "at Map.Enter()");
        Assert.Equal(404, e.Error);
        Assert.Contains("at Map.Enter()", e.Message);
    }

    [Fact]
    public void MessagesSetGetAndDeserialize()
    {
        object click = app.Invoke(typeof(Frame_ClickMap).GetConstructor(Type.EmptyTypes), null);
        Call(typeof(Frame_ClickMap), "set_X", click, 1.5f);
        Call(typeof(Frame_ClickMap), "set_Y", click, -2.25f);
        Call(typeof(Frame_ClickMap), "set_Z", click, 3.75f);
        Frame_ClickMap map = (Frame_ClickMap)click;
        // 1.5, -2.25 and 3.75 are exact in binary floating point, so exact equality is safe here.
        Assert.Equal(new[] { 1.5f, -2.25f, 3.75f }, new[] { map.X, map.Y, map.Z });
        // The getter result comes back boxed, so it is unboxed as a long.
        Assert.Equal(Id, (long)Call(typeof(G2C_EnterMap), "get_UnitId", new G2C_EnterMap { UnitId = Id }));
        MemoryStream stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, new G2C_EnterMap { UnitId = Id });
        // Rewinds the stream; without this the read would start at its end.
        stream.Position = 0;
        G2C_EnterMap enter = new G2C_EnterMap();
        // Invoked through the IMessagePacker interface method. The packer must fill the given
        // message and return that same instance.
        Assert.Same(enter, Call(typeof(IMessagePacker), "DeserializeFrom", new ProtobufPacker(), enter, stream));
        Assert.Equal(Id, enter.UnitId);
    }

    [Fact]
    public void GameObjectHelperGetsTextAssetByKey()
    {
        GameObject panel = new GameObject("panel");
        TextAsset coin = new TextAsset("coin"), gem = new TextAsset("gem");
        List<ReferenceCollectorData> data = panel.AddComponent<ReferenceCollector>().data;
        data.Add(new ReferenceCollectorData { key = "coin", gameObject = coin });
        data.Add(new ReferenceCollectorData { key = "gem", gameObject = gem });
        // Get is generic, so it is closed over TextAsset before the domain can invoke it.
        MethodInfo get = typeof(GameObjectHelper).GetMethod("Get").MakeGenericMethod(typeof(TextAsset));
        Assert.Same(gem, app.Invoke(get, null, panel, "gem"));
        // An unknown key gives null rather than an exception.
        Assert.Null(app.Invoke(get, null, panel, "ruby"));
    }

    [Fact]
    public void GizmosDebugDrawsPathSetThroughBinding()
    {
        GizmosDebug gizmos = new GameObject("debug").AddComponent<GizmosDebug>();
        // Adding the component is expected to set the static Instance.
        Assert.Same(gizmos, Call(typeof(GizmosDebug), "get_Instance", null));
        List<Vector3> path = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(1, 2, 3), new Vector3(4, 5, 6) };
        app.SetField(typeof(GizmosDebug).GetField("Path"), gizmos, path);
        Assert.Same(path, Get(typeof(GizmosDebug), "Path", gizmos));
        List<string> lines = new List<string>();
        Application.logMessageReceived += (condition, stackTrace, type) => lines.Add(condition);
        Engine.DrawGizmos();
        // Three path points give two lines, one for each pair of neighbours; the first runs from
        // (0,0,0) to (1,2,3), printed with two decimals.
        Assert.Equal(2, lines.Count);
        Assert.Equal("Gizmos.DrawLine (0.00, 0.00, 0.00) (1.00, 2.00, 3.00)", lines[0]);
    }

    [Fact]
    public void GlobalConfigReadsAddress()
    {
        GlobalConfigComponent config = new GameObject("config").AddComponent<GlobalConfigComponent>();
        Assert.Same(config, Get(typeof(GlobalConfigComponent), "Instance", null));
        object proto = Get(typeof(GlobalConfigComponent), "GlobalProto", config);
        // Reads the same GlobalProto.txt from the test output folder, so the comparison does not
        // depend on a fixed address.
        string json = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources", "GlobalProto.txt"));
        string address = (string)JObject.Parse(json)["Address"];
        Assert.False(string.IsNullOrEmpty(address));
        Assert.Equal(address, (string)Get(typeof(GlobalProto), "Address", proto));
    }

    [Fact]
    public void IAPComponentBuysOnlyWhenPaidAndRestores()
    {
        Type type = typeof(IAPComponent);
        IAPComponent iap = new GameObject("iap").AddComponent<IAPComponent>();
        Assert.Same(iap, Get(type, "Instance", null));
        // The second list names only vip_pack, which is the one product the restore below reports.
        Call(type, "Init", iap, new List<string> { "diamonds_10", "vip_pack" }, new List<string> { "vip_pack" });
        int bought = 0;
        Action callback = () => bought++;
        Call(type, "OnBuyDiamonds", iap, 1, callback);
        // With Billing.Store.Pays still false, the buy must not reach the callback.
        Assert.Equal(0, bought);
        Billing.Store.Pays = true;
        Call(type, "OnBuyDiamonds", iap, 1, callback);
        Assert.Equal(1, bought);
        Assert.Equal(0, Billing.Store.RestoreRequests);
        List<string> logs = new List<string>();
        Application.logMessageReceived += (condition, stackTrace, logType) => logs.Add(condition);
        Call(type, "RestorePurchases", iap);
        // The restore must send exactly one request and log exactly one line.
        Assert.Equal(1, Billing.Store.RestoreRequests);
        Assert.Equal(new[] { "Restored vip_pack" }, logs);
    }

    [Fact]
    public void IdGeneraterGivesIncreasingIds()
    {
        long first = (long)Call(typeof(IdGenerater), "GenerateInstanceId", null);
        long second = (long)Call(typeof(IdGenerater), "GenerateInstanceId", null);
        // The message shows both ids if the order is wrong.
        Assert.True(second > first, first + " then " + second);
    }

    [Fact]
    public void InitPassesFocusAndLogMessages()
    {
        Init init = new GameObject("init").AddComponent<Init>();
        // Nullable, so null means the handler never ran.
        bool? focus = null;
        app.SetField(typeof(Init).GetField("OnApplicationFocusEvent"), init, new Action<bool>(value => focus = value));
        Engine.SendApplicationFocus(false);
        Assert.Equal(false, focus);
        string message = null;
        // Starts at Log, so reading Error afterwards shows the handler ran.
        LogType logType = LogType.Log;
        app.SetField(typeof(Init).GetField("OnLogMessageReceived"), init, new Action<string, string, LogType>((condition, stackTrace, type) =>
        {
            message = condition;
            logType = type;
        }));
        // Debug.LogError must reach the field set just above.
        Debug.LogError("lost connection");
        Assert.Equal("lost connection", message);
        Assert.Equal(LogType.Error, logType);
    }
}
