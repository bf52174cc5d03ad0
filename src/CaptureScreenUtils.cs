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
        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        // ReadPixels copies from the active render target; Apply must follow before the pixels are
        // used.
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();
        byte[] bytes = texture.EncodeToPNG();
        // Every capture overwrites the same ScreenShot.png.
        File.WriteAllBytes(Application.streamingAssetsPath + "/ScreenShot.png", bytes);
        return texture;
    }

    public void CapruerScreen()
    {
        ScreenCapture.CaptureScreenshot(Application.streamingAssetsPath + "/ScreenShot.png", 0);
    }
}
