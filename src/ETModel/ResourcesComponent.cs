/*
 * Loads asset bundles from the streaming assets folder, either at once or through an ETTask, and
 * keeps each under its name so that its assets can be fetched and the bundle unloaded. GetAsset
 * throws for a name never loaded, and loading a name again replaces its entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// Keeps the asset bundles loaded from streamingAssetsPath, by bundle name.
    /// </summary>
    public class ResourcesComponent
    {
        private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public void LoadBundle(string bundleName)
        {
            bundles[bundleName] = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundleName));
        }

        public ETTask LoadBundleAsync(string bundleName)
        {
            ETTask task = new ETTask();
            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(Path.Combine(Application.streamingAssetsPath, bundleName));
            request.completed += operation =>
            {
                // The bundle is stored only when loading finishes, so GetAsset for it throws until
                // the returned task completes.
                bundles[bundleName] = request.assetBundle;
                task.SetResult();
            };
            return task;
        }

        public UnityEngine.Object GetAsset(string bundleName, string assetName)
        {
            AssetBundle bundle;
            if (!bundles.TryGetValue(bundleName, out bundle))
            {
                throw new Exception("bundle was never loaded: " + bundleName);
            }
            return bundle.LoadAsset(assetName);
        }

        public void UnloadBundle(string bundleName)
        {
            AssetBundle bundle;
            if (bundles.TryGetValue(bundleName, out bundle))
            {
                // Unload(true) also destroys assets already loaded from the bundle; an unknown
                // name is ignored.
                bundle.Unload(true);
                bundles.Remove(bundleName);
            }
        }
    }
}
