/*
 * Loads assets and hands them out through a static Instance that Awake sets. Load reads from
 * Resources synchronously and memoizes each result by path in Cache, and LoadSprite builds on it.
 * Two coroutine paths load asynchronously: LoadAsyn uses Resources.LoadAsync, and WWWLoadAsyn
 * downloads an asset bundle. Both report progress every frame and then pass the asset, cast to T,
 * to completeAction. ClearCache empties the memo so the next Load reads from Resources again.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections;
using Object = UnityEngine.Object;

public partial class ResourcesManager : MonoBehaviour
{
    public List<Sprite> sprites;

    private static ResourcesManager instance;

    public static ResourcesManager Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        // Instance is the component whose Awake ran last, and it stays null until some Awake has
        // run.
        instance = this;
    }
    // Use this for initialization
    void Start()
    {

    }
    private Dictionary<string, Object> Cache = new Dictionary<string, Object>();

    /// <summary>
    /// Loads from Resources once and keeps the result in Cache, as PrefabManager.Load does.
    /// </summary>
    public T Load<T>(string path) where T : Object
    {
        // The check is on the key, not on a null value, so a path that loaded nothing is stored as
        // null and is not retried until ClearCache. A later call with a different T gets the
        // cached object, and the as-cast yields null when that object is not a T.
        if (!Cache.ContainsKey(path))
        {
            Cache[path] = Resources.Load<T>(path);
        }
        return Cache[path] as T;
    }

    public Sprite LoadSprite(string path)
    {
        GameObject obj = Load<GameObject>(path);
        if (obj == null)
        {
            Debug.LogError("不存在这个对象，请检查路径！");
            return null;
        }
        // The path must name a GameObject asset, and its SpriteRenderer supplies the sprite.
        return obj.GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// 异步加载一个Resource下的文件
    /// </summary>
    /// <typeparam name="T">加载资源的类型</typeparam>
    /// <param name="path">资源路径</param>
    /// <param name="progressAction">进度委托</param>
    /// <param name="completeAction">完成委托</param>
    public void LoadAsyn<T>(string path, Action<float> progressAction, Action<T> completeAction) where T : Object
    {
        //开启协程，用于异步读取资源
        ResourceRequest request = Resources.LoadAsync(path);
        // The coroutine runs on this component, so deactivating its GameObject or destroying it
        // stops the callbacks.
        StartCoroutine(LoadResourceAsyn(request, path, progressAction, completeAction));
    }

    /// <summary>
    /// 协程异步加载资源
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="request"></param>
    /// <param name="path"></param>
    /// <param name="progressAction"></param>
    /// <param name="completeAction"></param>
    /// <returns></returns>
    IEnumerator LoadResourceAsyn<T>(ResourceRequest request, string path, Action<float> progressAction, Action<T> completeAction) where T : UnityEngine.Object
    {
        // 等待资源异步加载完返回
        while (!request.isDone)
        {
            //回调进度
            if (progressAction != null)
            {
                // Progress is reported once per frame only while loading is unfinished, so the
                // finished state comes only through completeAction.
                progressAction(request.progress);
            }
            yield return null;
        }
        // 当资源加载完成 拿到正在异步加载的对象
        if (completeAction != null)
        {
            // The result bypasses Cache, and as T gives null when the loaded asset is not a T.
            completeAction(request.asset as T);
        }
    }

    IEnumerator LoadAssetsAsyn<T>(string path, Action<float> progressAction, Action<T> completeAction) where T : UnityEngine.Object
    {
        WWW www = new WWW(path);
        while (!www.isDone)
        {
            //回调进度
            if (progressAction != null)
            {
                progressAction(www.progress);
            }
            yield return null;
        }
        if (completeAction != null)
        {
            // The bundle holds its asset under the bundle's file name without extension.
            completeAction(www.assetBundle.LoadAsset(System.IO.Path.GetFileNameWithoutExtension(path), typeof(T)) as T);
            // Unload(false) frees the bundle but keeps the asset already handed to completeAction.
            www.assetBundle.Unload(false);
        }
        www.Dispose();
    }
    public void WWWLoadAsyn<T>(string path, Action<float> progressAction, Action<T> completeAction) where T : Object
    {
        StartCoroutine(LoadAssetsAsyn(path, progressAction, completeAction));
    }
    public void ClearCache()
    {
        // The keys are copied to a list first because removing entries while enumerating
        // Dictionary.Keys throws.
        foreach (string key in new List<string>(Cache.Keys))
        {
            Cache[key] = null;
            Cache.Remove(key);
        }
    }
}
