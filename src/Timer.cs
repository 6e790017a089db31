/// <summary>
/// Counts down c seconds from level load: OnGUI draws the rounded time left in the top-right
/// corner, and once it runs out Update keeps Player across the scene change and loads endJS.
/// </summary>
[System.Serializable]
public class Timer : UnityEngine.MonoBehaviour
{
    public int c = 60;
    public UnityEngine.GUISkin mySkin;
    public UnityEngine.Transform Player;

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = mySkin;
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - 42, 0, 42, 38), UnityEngine.Mathf.Round((c - UnityEngine.Time.timeSinceLevelLoad)).ToString());
    }

    public virtual void Update()
    {
        if (UnityEngine.Time.timeSinceLevelLoad >= c)
        {
            UnityEngine.Object.DontDestroyOnLoad(Player);
            UnityEngine.Application.LoadLevel("endJS");
        }
    }
    public virtual void Main() { }
}
