/*
 * Tests ResourcesManager, PrefabManager and CaptureScreenUtils against a temp streaming-assets
 * folder and resources registered with Engine.AddResource. The progress and loaded fields collect
 * what the async callbacks report, so a test can check them before and after Engine.Frame. ReadPng
 * parses ScreenShot.png by hand: it walks the chunks, checks the header size, inflates the IDAT
 * data and drops each row's filter byte, giving RGB rows to compare with the screen buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

public class ResourceTests : EngineTest
{
    /// <summary>
    /// The GUID makes the folder unique to each test instance.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "resource-tests-" + Guid.NewGuid());
    readonly List<float> progress = new List<float>();
    ResourcesManager manager;
    TextAsset loaded;

    public ResourceTests()
    {
        Directory.CreateDirectory(folder);
        Engine.SetStreamingAssetsPath(folder);
        manager = new GameObject("resources").AddComponent<ResourcesManager>();
    }

    static Sprite AddSpritePrefab(string path)
    {
        GameObject prefab = new GameObject("prefab");
        // The chained assignment puts the new sprite on the renderer and also keeps it to return.
        Sprite sprite = prefab.AddComponent<SpriteRenderer>().sprite = new Sprite();
        Engine.AddResource(path, prefab);
        return sprite;
    }

    [Fact]
    public void LoadSpriteGivesThePrefabsSpriteAndLogsAMissingPath()
    {
        Sprite sprite = AddSpritePrefab("Sprites/coin");
        List<LogType> logged = new List<LogType>();
        Application.logMessageReceived += (condition, stackTrace, type) => logged.Add(type);
        Assert.Same(sprite, manager.LoadSprite("Sprites/coin"));
        Assert.Null(manager.LoadSprite("Sprites/missing"));
        // Only the missing path logs, and only once, at Error level.
        Assert.Equal(new List<LogType> { LogType.Error }, logged);
    }

    [Fact]
    public void ClearCacheEmptiesTheCacheSoTheNextLoadReads()
    {
        Sprite first = AddSpritePrefab("Sprites/gem");
        Assert.Same(first, manager.LoadSprite("Sprites/gem"));
        // Registering a new prefab under the same path must not change what LoadSprite returns
        // until ClearCache runs, because results are cached by path.
        Sprite second = AddSpritePrefab("Sprites/gem");
        Assert.Same(first, manager.LoadSprite("Sprites/gem"));
        manager.ClearCache();
        Assert.Same(second, manager.LoadSprite("Sprites/gem"));
    }

    [Fact]
    public void LoadAsynReportsProgressThenCompletesWithTheAsset()
    {
        TextAsset text = new TextAsset("hello");
        Engine.AddResource("Texts/hello", text);
        manager.LoadAsyn<TextAsset>("Texts/hello", progress.Add, asset => loaded = asset);
        // Progress is reported as 0 at once, while the asset arrives only after a frame.
        Assert.Equal(new[] { 0f }, progress);
        Assert.Null(loaded);
        Engine.Frame(0.1f);
        Assert.Same(text, loaded);
    }

    [Fact]
    public void WWWLoadAsynCompletesWithTheAssetNamedAfterTheBundle()
    {
        string path = Path.Combine(folder, "greeting.unity3d");
        using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry("greeting.txt").Open()))
        {
            writer.Write("bundled text");
        }
        manager.WWWLoadAsyn<TextAsset>(path, progress.Add, asset => loaded = asset);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { 0f }, progress);
        Assert.Equal("bundled text", loaded.text);
    }

    [Fact]
    public void PrefabManagerLoadsOnceAndNewMakesAnInstanceEachCall()
    {
        AddSpritePrefab("Prefabs/hero");
        GameObject prefab = PrefabManager.Load("Prefabs/hero");
        Assert.Same(prefab, PrefabManager.Load("Prefabs/hero"));
        GameObject first = PrefabManager.New("Prefabs/hero"), second = PrefabManager.New("Prefabs/hero");
        Assert.NotSame(first, second);
        Assert.NotSame(prefab, first);
        Assert.Same(prefab.GetComponent<SpriteRenderer>().sprite, second.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void CaptureScreenWritesThePixelsOfTheRectAndSpaceTheWholeScreen()
    {
        // 4 × 3 pixels at 3 bytes each makes 36 bytes, filled 0 to 35, so buffer row y starts at
        // byte 12y.
        byte[] screen = new byte[4 * 3 * 3];
        for (int i = 0; i < screen.Length; i++) screen[i] = (byte)i;
        Engine.SetScreen(4, 3, screen);
        CaptureScreenUtils capture = new GameObject("capture").AddComponent<CaptureScreenUtils>();
        capture.CaptureScreen(new Rect(1, 1, 2, 2));
        // Rect(1, 1, 2, 2) takes buffer rows 1 and 2 from pixel 1 on: row 2 gives bytes 27 to 32
        // and row 1 gives 15 to 20. Row 2 comes first in the PNG, so buffer rows count from the
        // bottom while the PNG lists rows from the top.
        Assert.Equal(new byte[] { 27, 28, 29, 30, 31, 32, 15, 16, 17, 18, 19, 20 }, ReadPng(2, 2));
        // Space triggers a whole-screen capture on the next frame.
        Engine.Press(KeyCode.Space);
        Engine.Frame(0.1f);
        byte[] rows = ReadPng(4, 3);
        // The PNG's first row is buffer row 2 and its last is buffer row 0, the same flip.
        Assert.Equal(new ArraySegment<byte>(screen, 24, 12), new ArraySegment<byte>(rows, 0, 12));
        Assert.Equal(new ArraySegment<byte>(screen, 0, 12), new ArraySegment<byte>(rows, 24, 12));
    }

    /// <summary>
    /// The RGB rows, top first, of ScreenShot.png, checking its size.
    /// </summary>
    byte[] ReadPng(int width, int height)
    {
        BinaryReader png = new BinaryReader(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, "ScreenShot.png"))));
        // Skips the 8-byte PNG signature.
        png.ReadBytes(8);
        MemoryStream data = new MemoryStream();
        // type starts empty so the loop runs at least once, and it stops after the IEND chunk.
        for (string type = ""; type != "IEND";)
        {
            byte[] length = png.ReadBytes(4);
            // Chunk lengths are big-endian, so they are reversed for BitConverter on a
            // little-endian machine.
            Array.Reverse(length);
            type = new string(png.ReadChars(4));
            byte[] body = png.ReadBytes(BitConverter.ToInt32(length, 0));
            // Skips the chunk's CRC.
            png.ReadBytes(4);
            // Width and height are 4-byte big-endian values; building them with zero high bytes
            // works only for sizes below 256.
            if (type == "IHDR") Assert.Equal(new byte[] { 0, 0, 0, (byte)width, 0, 0, 0, (byte)height }, new ArraySegment<byte>(body, 0, 8));
            // Drops the 2-byte zlib header because DeflateStream reads raw deflate data. All IDAT
            // chunks are joined into one stream.
            if (type == "IDAT") data.Write(body, 2, body.Length - 2);
        }
        data.Position = 0;
        MemoryStream pixels = new MemoryStream();
        new DeflateStream(data, CompressionMode.Decompress).CopyTo(pixels);
        List<byte> rows = new List<byte>();
        // Each row is one filter byte plus width × 3 bytes, so for width 2 the stride is 7 and row
        // 1 starts at byte 8. The filter byte is skipped, not applied, so this holds only for rows
        // written unfiltered.
        for (int y = 0; y < height; y++) rows.AddRange(new ArraySegment<byte>(pixels.ToArray(), y * (width * 3 + 1) + 1, width * 3));
        return rows.ToArray();
    }
}
