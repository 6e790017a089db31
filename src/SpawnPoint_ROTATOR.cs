/// <summary>
/// Spins this object about its local forward axis at rotspeed degrees per second.
/// </summary>
[System.Serializable]
public class SpawnPoint_ROTATOR : UnityEngine.MonoBehaviour
{
    public float rotspeed = 2;

    public virtual void Start()
    {

    }
    public virtual void Update() => transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * rotspeed);
    public virtual void Main() { }
}
