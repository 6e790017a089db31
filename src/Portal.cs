/// <summary>
/// At start, parents this object under Landscape if one is set, then turns its child named Portal
/// 1.5 degrees per frame.
/// </summary>
[System.Serializable]
public class Portal : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform Landscape;

    public virtual void Start()
    {
        if (Landscape)
            transform.parent = Landscape.transform;
    }
        

    public virtual void Update()
    {
        
            transform.Find("Portal").Rotate(UnityEngine.Vector3.forward, 1.5f, UnityEngine.Space.Self);

    }
    public virtual void Main() { }
}
