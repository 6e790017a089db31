/// <summary>
/// While the left mouse button is held, fires enemyprefab projectiles along transform.up when low
/// spectrum bins are loud or a per-frame timer passes 1; louder music adds force.
/// </summary>
[System.Serializable]
public class shoot : UnityEngine.MonoBehaviour
{

    public UnityEngine.Transform enemyprefab;
    public UnityEngine.Transform clonedObject;
    public UnityEngine.Vector3 relativePositionOffset = UnityEngine.Vector3.zero;
    public float shootForce = 10;
    public int allow = 1;
    public float clockl;
    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        // Counts frames, not seconds: it passes 1 after 23 frames (1.035).
        clockl = clockl + 0.045f;

        if(allow == 1)
        {

            var samples = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.BlackmanHarris);
            // som over 10 means bins 1 to 5 sum above 0.2.
            var som = (samples[3] + samples[1] + samples[2] + samples[4] + samples[5]) * 50;

            // && binds tighter than ||, so this reads: button held and (loud or timer expired).
            if (UnityEngine.Input.GetMouseButton(0) && som > 10 || UnityEngine.Input.GetMouseButton(0) && clockl > 1)
            {
                clockl = 0;
                UnityEngine.Transform shot = UnityEngine.Object.Instantiate(enemyprefab, transform.position + relativePositionOffset, UnityEngine.Quaternion.identity);
                // The prefab needs a Rigidbody; som 12 gives a force of 10 + 360 = 370.
                shot.GetComponent<UnityEngine.Rigidbody>().AddForce(transform.up * (shootForce + som * 30));

            }

        }



    }
    public virtual void Main() { }

}
