/// <summary>
/// Tumbles Target each frame: 3 degrees about world up, then 2 about its own right axis.
/// </summary>
[System.Serializable]
public class Spin : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform Target;

    public virtual void Update()
    {
        Target.Rotate(UnityEngine.Vector3.up, 3, UnityEngine.Space.World);
        Target.Rotate(UnityEngine.Vector3.right, 2, UnityEngine.Space.Self);
    }
    public virtual void Main() { }
}
