/*
 * Caches prefabs loaded from Resources by path, so each path is loaded once. New instantiates a
 * fresh copy of the cached prefab.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Prefab管理器
/// </summary>
public class PrefabManager : MonoBehaviour
{
    /// <summary>
    /// 文件名
    /// </summary>
    public const string FileName = @"PrefabList";

    /// <summary>
    /// 文件名过滤器
    /// </summary>
    public const string Filter = @"prefab";

    private static Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

    public static GameObject Load(string path)
    {
        // A failed load is stored as null as well, so that path is not loaded again.
        if (!Prefabs.ContainsKey(path))
        {
            Prefabs[path] = Resources.Load<GameObject>(path);
        }

        return Prefabs[path];
    }

    public static GameObject New(string path)
    {
        return Instantiate(Load(path));
    }
}
