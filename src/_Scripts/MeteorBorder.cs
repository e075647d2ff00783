/*
 * Destroys meteors, the sun and the black hole when they enter this object's 2D trigger. For the
 * sun and the black hole it also sets the matching StaticVariables flag to true. Update refreshes
 * the tag lookups every frame, so triggers compare against objects that currently exist.
 */
using UnityEngine;

public class MeteorBorder : MonoBehaviour {

    private GameObject[] meteor;
    private GameObject sun, blackHole;

    void Update() {
        meteor = GameObject.FindGameObjectsWithTag("meteor");
        // FindGameObjectWithTag returns a single object, so only that one sun and that one black
        // hole are matched.
        sun = GameObject.FindGameObjectWithTag("sun");
        blackHole = GameObject.FindGameObjectWithTag("blackHole");
    }


    void OnTriggerEnter2D(Collider2D other) {
        foreach (GameObject m in meteor) {
            if (other.gameObject == m) {
                Destroy(m);
            }
        }
        if (other.gameObject == sun) {
            Destroy(other.gameObject);
            StaticVariables.sunActive = true;
        }
        if (other.gameObject == blackHole) {
            Destroy(other.gameObject);
            StaticVariables.blackActive = true;
        }
    }
}
