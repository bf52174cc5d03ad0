/*
 * Unity's Start launches a worker thread that logs and sets IsOver, so other code can poll IsOver
 * to see the thread finish. Instance only records this component and prepares a thread that Start
 * replaces.
 */
using System.Threading;
using UnityEngine;

public class ThreadComponent : MonoBehaviour
{
    public bool IsOver = false;
    /// <summary>
    /// 创建线程对象
    /// </summary>
    Thread thread;
    ThreadComponent instance;
    public ThreadComponent Instance
    {
        get
        {
            if (instance == null)
            {
                instance = this;
                //创建线程对象
                thread = new Thread(Cal);
            }
            return instance;
        }
    }
    //开启线程
    public void Start()
    {
        IsOver = false;
        thread = new Thread(Cal);
        thread.Start();
    }
    public void Cal()
    {
        Debug.Log("线程结束");
        IsOver = true;
    }
}
