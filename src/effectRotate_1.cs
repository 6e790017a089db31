/// <summary>
/// At start, attaches this object under forogkozepnagylap and has it destroyed after 1.5 seconds.
/// </summary>
[System.Serializable]
public class effectRotate_1 : UnityEngine.MonoBehaviour
{
    public virtual void Start() => transform.parent = UnityEngine.GameObject.Find("forogkozepnagylap").transform;
    public virtual void Update() => UnityEngine.Object.Destroy(gameObject, 1.5f);
    public virtual void Main() { }
}
