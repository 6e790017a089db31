/// <summary>
/// Each frame sets this cube's height to bin aa of a 256-bin listener spectrum times szorzo; asda
/// sets aa and asda2 sets szorzo.
/// </summary>
[System.Serializable]
public class Szinti_Cube : UnityEngine.MonoBehaviour
{
    public int aa;
    public int szorzo = 10;

    public virtual void Start()
    {

    }
    public virtual void Update()
    {
        var samples = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);

        // aa must be 0 to 255 or the index throws; a level of 0.05 with szorzo 10 gives y = 0.5.
        transform.position = transform.position with { y = 0 + samples[aa] * szorzo };
    }
    public virtual void asda(int aaa)
    {
        aa = aaa;
    }
    public virtual void asda2(int aaa2)
    {
        szorzo = aaa2;
    }




    public virtual void Main() { }
}
