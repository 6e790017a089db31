/// <summary>
/// Scrolls the main texture over time, nudged by spectrum bin 5, and each frame sets the uniform
/// scale to site.
/// </summary>
[System.Serializable]
public class bigbummscriptNOO : UnityEngine.MonoBehaviour
{
    public float scrollSpeed = 0.5f;
    public UnityEngine.Renderer rend;

    public float site;
    public virtual void Start() => rend = GetComponent<UnityEngine.Renderer>();

    public virtual void Update()
    {
        var samples = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);
        // At time 2 with the default scrollSpeed and a level of 0.06, the offset is 1 + 0.01 =
        // 1.01.
        float offset = UnityEngine.Time.time * scrollSpeed + samples[5] / 6;

        // The v offset moves 1.5 times as fast as u.
        rend.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(offset, offset * 1.5f));

        // site is only read here, so the scale stays 0 until something else sets it.
        transform.localScale = transform.localScale with { z = site };
        transform.localScale = transform.localScale with { y = site };
        transform.localScale = transform.localScale with { x = site };
    }
    public virtual void Main() { }
}
