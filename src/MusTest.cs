/// <summary>
/// Each frame reads a 64-bin spectrum of the audio heard by the listener on channel 0, then prints
/// a counter that stays 0.
/// </summary>
[System.Serializable]
public class MusTest : UnityEngine.MonoBehaviour
{
    public virtual void Start() { }
    public virtual void Update()
    {
        var samples = UnityEngine.AudioListener.GetSpectrumData(64, 0, UnityEngine.FFTWindow.BlackmanHarris);
        var som = 0;

        UnityEngine.MonoBehaviour.print(som);



    }
    public virtual void Main() { }
}
