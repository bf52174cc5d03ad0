/*
 * Gives each type T one lazily made instance: the first Instance read calls new T(), and later
 * reads return that same object.
 */
using UnityEngine;

/// <summary>
/// 非MonoBehavior单例对象Base类
/// </summary>
/// <typeparam name="T"></typeparam>
public class SingerObject<T> where T : new()
{
    private static T _inst;
    public static T Instance
    {
        get
        {
            if (_inst == null)
            {
                _inst = new T();
            }
            return _inst;
        }
    }
}
