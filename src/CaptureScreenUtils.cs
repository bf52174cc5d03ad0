using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class CaptureScreenUtils : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CapruerScreen();
        }
    }

    /// <summary>
    /// 对屏幕指定区域截图
    /// </summary>
    public Texture2D CaptureScreen(Rect rect)
    {
        Texture2D _Text2D = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        // ReadPixels copies from the active render target; Apply must follow before the pixels are
        // used.
        _Text2D.ReadPixels(rect, 0, 0);
        _Text2D.Apply();
        byte[] byt = _Text2D.EncodeToPNG();
        // Every capture overwrites the same ScreenShot.png.
        File.WriteAllBytes(Application.streamingAssetsPath + "/ScreenShot.png", byt);
        return _Text2D;
    }

    public void CapruerScreen()
    {
        ScreenCapture.CaptureScreenshot(Application.streamingAssetsPath + "/ScreenShot.png", 0);
    }
}
