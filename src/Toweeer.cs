/// <summary>
/// Turns this object gradually about its own z plane so that it faces away from the object named
/// PLAYER, which is looked up by name at start.
/// </summary>
[System.Serializable]
public class Toweeer : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;
    public float damping = 0.5f;

    public virtual void Start() => target = UnityEngine.GameObject.Find("PLAYER").transform;

    public virtual void Update()
    {
        // Target z is replaced by this object's z, so the offset lies in the xy plane.
        var lookPos = new UnityEngine.Vector3(target.transform.position.x, target.transform.position.y, transform.position.z) - transform.position;
        // The negated offset points the forward axis away from the player.
        var wantedRot = UnityEngine.Quaternion.LookRotation(-lookPos, UnityEngine.Vector3.up);

        // Each frame closes a fraction deltaTime*damping of the gap, e.g. 0.016*0.5 = 0.008.
        transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, wantedRot, UnityEngine.Time.deltaTime * damping);
    }

    public virtual void Main() { }
}
