[System.Serializable]
public class VillogoUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.Renderer rend;
    public UnityEngine.GUITexture guitex;
    public UnityEngine.GameObject imgObj;
    public UnityEngine.UI.Image img;

    public virtual void Start()
    {
        // Needs a Renderer on this object.
        rend = GetComponent<UnityEngine.Renderer>();
        if (imgObj)
            img = imgObj.GetComponent<UnityEngine.UI.Image>();
    }

    public virtual void Update()
    {
        var samples = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);

        // Alpha follows bin 5: a level of 0.01 gives alpha 100, and from 0.0255 up it stays 255.
        // Reading material gives this renderer its own copy.
        rend.material.color = new UnityEngine.Color32(
            255,
            255,
            255,
            (byte)UnityEngine.Mathf.Min(255, 10000*samples[5])
            );

        img.color = new UnityEngine.Color32(0,0,0,0);
        UnityEngine.Debug.Log(img);
    }
    public virtual void Main() { }
}
