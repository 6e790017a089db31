/// <summary>
/// Loads the Main Menu scene when Escape is pressed.
/// </summary>
[System.Serializable]
public class gameover : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyDown("escape"))
                    UnityEngine.Application.LoadLevel("Main Menu");
    }
    public virtual void Main() { }
}
