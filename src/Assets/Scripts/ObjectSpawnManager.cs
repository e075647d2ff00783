/*
 * Spawns meteors, pickups, the sun and the black hole, using the level flags and intervals held in
 * StaticVariables. Awake fixes the spawn column and caches the sun and black hole points. Update
 * does nothing while StaticVariables.countDown is true. Meteors and pickups each run on their own
 * timer and appear at x = 10 at a random height. The sun and the black hole are one-shot spawns:
 * each clears its own Active flag and lowers its remaining count in StaticVariables.
 */
using UnityEngine;

public class ObjectSpawnManager : MonoBehaviour
{
    // posebne postavke aspect ratio-a za preview igre
    public Vector2 targetAspectRatio;
    private float targetAspect;
    //kordinate spawnanja
    float ySpawnPosMin;
    float ySpawnPosMax;
    float xSpawnPosition;

    //svi meteori
    public float maliMeteorSpawnRate;
    public float srednjiMeteorSpawnRate;
    public float velikiMeteorSpawnRate;

    //nizovi meteora i shilda
    public GameObject[] meteors;
    /// <summary>
    /// Index 0 is the shield pickup and index 1 the energy ball, so this array needs at least two
    /// entries.
    /// </summary>
    public GameObject[] energyShild;
    /// <summary>
    /// Index 0 is the sun and index 1 the black hole, as SpawnSun and SpawnBlack use them.
    /// </summary>
    public GameObject[] sunBlackHole;

    //spawn pozicija za sunce i black hole
    public GameObject sunSpawnPoint;
    public GameObject BlackSpawnPoint;
    Vector3 sunSpawnPosition;
    Vector3 blackSpawnPosition;

    //timeri za spawnanje
    public float timer;
    /// <summary>
    /// Each timer counts seconds for one spawn type: timer for medium meteors, timer1 for small,
    /// timer3 for large, timer4 for shields and timer5 for energy balls.
    /// </summary>
    public float timer1;
    public float timer3;
    public float timer4;
    public float timer5;
    public float sunTimer;

    //pozicija spawnanja
    public Transform spawnPosition;

    //brojac za uklanjanje glitcha sa sunc-a/zvezde
    public int sunceBr;

    private void Awake()
    {
        xSpawnPosition = 10f;
        // Every meteor and pickup gets a height between these two limits; the float form of
        // Random.Range can return either end.
        ySpawnPosMin = -3.79f;
        ySpawnPosMax = 4f;
        // This replaces whatever value the inspector held for the field.
        maliMeteorSpawnRate = 3f;
        //spawn position za sunce i black hole
        sunSpawnPosition = sunSpawnPoint.transform.position;
        blackSpawnPosition = BlackSpawnPoint.transform.position;
        // z is zeroed so both objects sit on the same plane as the meteors and pickups, which
        // start from Vector3.zero and so have z = 0.
        blackSpawnPosition.z = 0f;
        sunSpawnPosition.z = 0f;
    }
    private void Update()
    {
        //spawnanje svih objekata
        if (StaticVariables.countDown == false)
        {
            // Fires only while blackActive is true. Clearing it before spawning allows one spawn
            // per activation, whatever blackBr holds. With blackBr = 2 from Lvl14, the first pass
            // spawns one black hole and leaves blackBr = 1 and blackActive = false.
            if (StaticVariables.blackSpawn == true && StaticVariables.blackActive == true && StaticVariables.blackBr >= 0)
            {
                StaticVariables.blackActive = false;
                SpawnBlack();

            }
            // Same one-shot pattern as the black hole, checked after it, so both can appear in the
            // same frame.
            if (StaticVariables.sunSpawn == true && StaticVariables.sunActive == true && StaticVariables.sunBr >= 0)

            {
                StaticVariables.sunActive = false;
                SpawnSun();

            }
            if (StaticVariables.meteorSrednjiActive == true)
            {

                // A timer is not reset when its flag is off, so a partly filled timer carries on
                // from its old value when the flag comes back on.
                timer += Time.deltaTime;
                if (timer > StaticVariables.srednjiTime)
                {
                    SpawnSrednji();
                    // Setting the timer to zero discards any overshoot past srednjiTime, so each
                    // gap can run up to one frame longer than the interval.
                    timer = 0f;
                }
            }
            if (StaticVariables.meteorMaliActive == true)
            {
                timer1 += Time.deltaTime;
                if (timer1 > StaticVariables.maliTime)
                {
                    SpawnMali();
                    timer1 = 0f;
                }
            }
            if (StaticVariables.meteorVelikiActive == true)
            {
                timer3 += Time.deltaTime;
                if (timer3 > StaticVariables.velikiTime)
                {
                    SpawnVeliki();
                    timer3 = 0f;
                }
            }
            if (StaticVariables.shildSpawn == true)
            {
                timer4 += Time.deltaTime;
                if (timer4 > StaticVariables.shildTime)
                {
                    SpawnShild();
                    timer4 = 0f;
                }

            }
            if (StaticVariables.energyBallSpawn == true)
            {
                timer5 += Time.deltaTime;
                if (timer5 > StaticVariables.energyTime)
                {
                    SpawnEnergyBall();
                    timer5 = 0f;
                }
            }

        }
    }
    //spawn funkcija za meteor 1 - srednje velicine
    void SpawnSrednji()
    {
        Vector3 randomSpawn = Vector3.zero;
        randomSpawn.x = xSpawnPosition;
        // Only the height varies; x comes from the fixed spawn column.
        randomSpawn.y = Random.Range(ySpawnPosMin, ySpawnPosMax);
        // Index 1 of meteors is the medium meteor; SpawnMali uses index 0 and SpawnVeliki index 2.
        Instantiate(meteors[1], randomSpawn, Quaternion.identity);
    }
    //spawn funkcija za meteor 2 - mali
    void SpawnMali()
    {
        Vector3 randomSpawn = Vector3.zero;
        randomSpawn.x = xSpawnPosition;
        randomSpawn.y = Random.Range(ySpawnPosMin, ySpawnPosMax);
        Instantiate(meteors[0], randomSpawn, Quaternion.identity);
    }
    //spawn funkcija za meteor 3 - veliki
    void SpawnVeliki()
    {
        Vector3 randomSpawn = Vector3.zero;
        randomSpawn.x = xSpawnPosition;
        randomSpawn.y = Random.Range(ySpawnPosMin, ySpawnPosMax);
        Instantiate(meteors[2], randomSpawn, Quaternion.identity);
    }
    //spawn funkcija za shild item
    void SpawnShild()
    {
        Vector3 randomSpawn = Vector3.zero;
        randomSpawn.x = xSpawnPosition;
        randomSpawn.y = Random.Range(ySpawnPosMin, ySpawnPosMax);
        Instantiate(energyShild[0], randomSpawn, Quaternion.identity);
    }
    //spawn funkcija za energy item
    void SpawnEnergyBall()
    {
        Vector3 randomSpawn = Vector3.zero;
        randomSpawn.x = xSpawnPosition;
        randomSpawn.y = Random.Range(ySpawnPosMin, ySpawnPosMax);
        Instantiate(energyShild[1], randomSpawn, Quaternion.identity);
    }
    //spawn za sunce
    void SpawnSun()
    {
        Instantiate(sunBlackHole[0], sunSpawnPosition, Quaternion.identity);
        // Update also allows a spawn when sunBr is 0, which leaves it at -1 afterwards.
        StaticVariables.sunBr--;
        Debug.Log("Spawnano sunce");
    }
    //spawn za black hole
    void SpawnBlack()
    {
        Instantiate(sunBlackHole[1], blackSpawnPosition, Quaternion.identity);
        StaticVariables.blackBr--;
    }
}
