/// <summary>
/// At start, lays out three rows of objects along x, centred near the origin: 255 spectrum-driven
/// kockaprefab cubes, one kockaprefab2 every fifth step, and 255 kockaprefab3 copies.
/// </summary>
[System.Serializable]
public class SzintiCreator : UnityEngine.MonoBehaviour
{

    public UnityEngine.Transform kockaprefab;
    public UnityEngine.Transform kockaprefab2;
    public UnityEngine.Transform kockaprefab3;
    public int x = 10;
    public virtual void Start()
    {

        for (int i = 0; i < 255; i++)
        {
            // x runs from -128 (i = 0) to 126 (i = 254); each cube gets bin i, inside the 256 bins
            // Szinti_Cube reads, and multiplier x.
            UnityEngine.Transform clonedObject = UnityEngine.Object.Instantiate(kockaprefab, new UnityEngine.Vector3(i - 128, 0, 0), UnityEngine.Quaternion.identity);
            (clonedObject.GetComponent(typeof(Szinti_Cube)) as Szinti_Cube).asda(i);
            (clonedObject.GetComponent(typeof(Szinti_Cube)) as Szinti_Cube).asda2(x);
        }

        // i steps 0, 5, ..., 250, giving 51 copies.
        for (int i = 0; i < 255; i=i+5)
        {
            UnityEngine.Object.Instantiate(kockaprefab2, new UnityEngine.Vector3(i - 128, 0, 0), UnityEngine.Quaternion.identity);

        }
        for (int i = 0; i < 255; i++)
        {
            UnityEngine.Object.Instantiate(kockaprefab3, new UnityEngine.Vector3(i - 128, 0, 0), UnityEngine.Quaternion.identity);
        }

    }

    public virtual void Update()
    {

    }

    public virtual void Main() { }
}
