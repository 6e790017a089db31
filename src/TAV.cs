/*
 * Removes this object five seconds after it starts updating, or at once with an explosion effect
 * when it hits an object with one of the listed names.
 */
using UnityEngine;

[System.Serializable]
public class TAV : MonoBehaviour
{
    public Transform explosion_Effect;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Destroy(gameObject, 5f);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Matching uses exact names, so an instantiated copy named "Enemy_2(Clone)" does not
        // match.
        if (collision.gameObject.name == "Enemy_2" || collision.gameObject.name == "Enemy_3" || collision.gameObject.name == "stone_1" || collision.gameObject.name == "stone_2" || collision.gameObject.name == "stone_3" || collision.gameObject.name == "stone_4" || collision.gameObject.name == "stone_5")
        {
            // The effect spawns unrotated at this object's position.
            Instantiate(explosion_Effect, transform.position, Quaternion.identity);
            Destroy(gameObject, 0);
        }
    }

    public virtual void Main()
    {
    }
}
