using UnityEngine;

/// <summary>
/// 单例模式
///     1.这个框架必须挂载在一个对象身上
/// </summary>
/// <typeparam name="T"></typeparam>
public class SingerMonoObject<T> : MonoBehaviour where T : MonoBehaviour
{
    //单例模式  所有脚本特有的先取名为_Inst,后面想去name属性[为什么必须是静态的单例]
    private static T _inst;
    //代理Gameobj对象
    private static GameObject go;
    /// <summary>
    /// Attaches T to a GameObject named GameManager on first use and creates that object if none is
    /// found, so singletons built on this base share that host.
    /// </summary>
    public static T Instance
    {
        get
        {
            //每次有值的时候I Instance会true
            if (_inst == null)
            {
                //这一步只做最基础的挂载   Gamemanger后期会被重用
                go = GameObject.Find("GameManager");
                //如果查找到的物体为空就重新创建个对象  并把它的name设为gameManger
                if (go == null)
                {
                    go = new GameObject(); go.name = "GameManager";
                }
                //添加对应泛型脚本身上
                _inst = go.AddComponent<T>();
            }
            // 返回新的脚本，不管老的脚本是否为空[初始化脚本]
            return _inst;
        }
    }
}
