/// <summary>
/// Each frame points this object at the Main Camera, found by name at start, then zeroes the z
/// component of its rotation quaternion.
/// </summary>
[System.Serializable]
public class SpriteFace : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;

    public virtual void Start() => target = UnityEngine.GameObject.Find("Main Camera").transform;

    public virtual void Update()
    {
        transform.LookAt(target);

        //ha nem 0, akkor bugosan fordulna a gomb.
        transform.rotation = transform.rotation with { z = 0};
    }
    public virtual void Main() { }
}
