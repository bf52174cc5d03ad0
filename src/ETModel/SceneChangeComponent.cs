using UnityEngine.SceneManagement;

namespace ETModel
{
    public class SceneChangeComponent
    {
        /// <summary>
        /// The task completes when the scene has loaded.
        /// </summary>
        public ETTask ChangeSceneAsync(string sceneName)
        {
            ETTask task = new ETTask();
            SceneManager.LoadSceneAsync(sceneName).completed += operation => task.SetResult();
            return task;
        }
    }
}
