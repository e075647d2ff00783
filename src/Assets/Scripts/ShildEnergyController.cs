using UnityEngine;

public class ShildEnergyController : MonoBehaviour
{
    GameObject rocked;

    // Start is called before the first frame update
    void Start()
    {
        // The player is found once in Start, and only contact with that object removes the pickup.
        rocked = GameObject.FindGameObjectWithTag("Player");
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject == rocked)
        {
            Debug.Log("Pokupljen shild");
            Destroy(gameObject);
        }
    }
}
