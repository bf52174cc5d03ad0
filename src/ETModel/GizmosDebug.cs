using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// Draws Path in the scene view, a line between each two consecutive points.
    /// </summary>
    public class GizmosDebug : MonoBehaviour
    {
        public static GizmosDebug Instance { get; private set; }

        public List<Vector3> Path;

        private void Awake()
        {
            Instance = this;
        }

        private void OnDrawGizmos()
        {
            if (Path == null)
            {
                return;
            }
            for (int i = 1; i < Path.Count; ++i)
            {
                Gizmos.DrawLine(Path[i - 1], Path[i]);
            }
        }
    }
}
