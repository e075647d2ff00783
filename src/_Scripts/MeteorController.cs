/*
 * Moves and spins an object each frame, tracks its health, and replaces it with the explosion
 * prefab when health reaches zero. While the energy ball is active, it is also destroyed within
 * StaticVariables.energyEfect of the Player object. Start picks rotation and speed from
 * vrstaMeteora, and objects tagged energyBall or shildBall are exempt from Die.
 */
using UnityEngine;

public class MeteorController : MonoBehaviour {
    public GameObject meteor1;

    private Rigidbody2D rigidbody;
    public float RotateSpeed = 20f, moveSpeed = 1f;
    private float health;
    private bool getHit;
    public GameObject explosion;
    public Vector3 meteorPosition, rocketPostion;
    private GameObject rocket;
    public float distance;
    public bool canDestory;
    public int vrstaMeteora;

    void Start() {
        meteor1 = new GameObject();
        rigidbody = GetComponent<Rigidbody2D>();
        health = 100;
        SetPrameters();
        canDestory = true;
        StaticVariables.destroyMeteor = false;
        if (gameObject.tag == "energyBall" || gameObject.tag == "shildBall") {
            canDestory = false;
        }
    }

    void Update() {
        
        transform.Rotate(0, 0, RotateSpeed * Time.deltaTime);
        // Translate defaults to local space, so the leftward step follows the rotation applied
        // above. At 20 degrees per second, the direction has turned 90 degrees after 4.5 seconds.
        transform.Translate(-moveSpeed * Time.deltaTime, 0,0);
        
        
        rocket = GameObject.FindGameObjectWithTag("Player");
        if (health <= 0 ) {
            Die();
        }

        if (StaticVariables.energyBallActivate) {
            rocketPostion = rocket.transform.position;
            meteorPosition = gameObject.transform.position;
            distance = Vector3.Distance(rocketPostion, meteorPosition);
            // Example: with the rocket at (0,0,0) and this object at (2,2,0), the distance is
            // about 2.83, so an energyEfect of 3 destroys it.
            if (distance <= StaticVariables.energyEfect) {
                Die();
            }
        }
    }

    /// <summary>
    /// Speeds for types 1 to 3 are read from StaticVariables once, at Start. Any vrstaMeteora
    /// outside 1 to 5 keeps the Inspector's values.
    /// </summary>
    private void SetPrameters() {
        if(vrstaMeteora == 1) {
            RotateSpeed = 20f;
            moveSpeed = StaticVariables.moveSpeedVeliki;
        } if (vrstaMeteora == 2) {
            RotateSpeed = 20f;
            moveSpeed = StaticVariables.moveSpeedSrednji;
        } if (vrstaMeteora == 3) {
            RotateSpeed = 30f;
            moveSpeed = StaticVariables.moveSpeedMali;
        } if (vrstaMeteora == 4) {
            RotateSpeed = 30f;
            moveSpeed = 6f;
        } if (vrstaMeteora == 5) {
            RotateSpeed = 30f;
            moveSpeed = 7f;
        }
    }

    public void TakeDemage(float _demage) {
        health -= _demage;
    }

    public void Die() {
        // When canDestory is false, Die does nothing, so the object survives zero health and the
        // energy radius.
        if (canDestory) {
            Vector3 meteorDeath = gameObject.transform.position;
            if (rigidbody != null) {
                rigidbody.simulated = false;
            }
            Instantiate(explosion, meteorDeath, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
