/// <summary>
/// Each frame adds spectrum bins 4, 30 and 10 to col1, col2 and col3, resetting each to 0 above 1,
/// and exposes them through col1a to col3a; while the left mouse button is held, it fires
/// enemyprefab projectiles when bins 2 to 5 are loud or a per-frame timer passes 1.
/// </summary>
[System.Serializable]
public class shoot_2_LR : UnityEngine.MonoBehaviour
{

    public UnityEngine.Transform enemyprefab;
    public UnityEngine.Transform clonedObject;
    public UnityEngine.Vector3 relativePositionOffset = UnityEngine.Vector3.zero;
    public float shootForce = 10;
    public int allow = 1;
    public float clockl;

    /// <summary>
    /// Each starts at 1, and spectrum levels are never negative, so the values stay within 0 to 1.
    /// </summary>
    public float col1 = 1;
    public float col2 = 1;
    public float col3 = 1;
    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        var samples1 = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);

        col1 = col1 + samples1[4];
        col2 = col2 + samples1[30];
        col3 = col3 + samples1[10];

        // Each channel resets to 0 instead of subtracting 1, so 1.05 becomes 0, not 0.05.
        if(col1 > 1)
        {
            col1 = 0;
        }
        if(col2 > 1)
        {
            col2 = 0;
        }
        if(col3 > 1)
        {
            col3 = 0;
        }

        // This timer is slower than a 0.045 step, passing 1 after about 50 frames.
        clockl = clockl + 0.02f;

        if (allow == 1)
        {

            var samples = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);
            // Four bins times 60: som over 10 needs their sum above about 0.167.
            var som = (samples[3] + samples[2]  + samples[4] + samples[5])*60;

            // Button held and (loud or timer expired), since && binds tighter than ||.
            if (UnityEngine.Input.GetMouseButton(0) && som > 10 || UnityEngine.Input.GetMouseButton(0) && clockl > 1  )
            {
                clockl = 0;
                UnityEngine.Transform shot = UnityEngine.Object.Instantiate(enemyprefab, transform.position + relativePositionOffset, UnityEngine.Quaternion.identity);
                // The prefab needs a Rigidbody; som 11 gives a force of 10 + 330 = 340.
                shot.GetComponent<UnityEngine.Rigidbody>().AddForce(transform.up * (shootForce + som * 30));


            }

        }



    }
    /// <summary>
    /// These getters return the current channel values, read after this frame's reset.
    /// </summary>
    public virtual float col1a() => col1;
    public virtual float col2a() => col2;
    public virtual float col3a() => col3;

    public virtual void Main() { }

}
