/// <summary>
/// Each frame asks for this object to be destroyed after 3 seconds and sets its rotation
/// quaternion's x component to -90.
/// </summary>
[System.Serializable]
public class bigbuuuumkill : UnityEngine.MonoBehaviour
{

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        UnityEngine.Object.Destroy(gameObject, 3);
        transform.rotation = transform.rotation with { x = -90 };
    }
    public virtual void Main() { }
}
