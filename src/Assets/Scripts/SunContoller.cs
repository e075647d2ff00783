using UnityEngine;

/// <summary>
/// Spins the sun at 20 degrees per second, moves it by moveSpeedSun per second, and calls Die on
/// any meteor it touches.
/// </summary>
public class SunContoller : MonoBehaviour
{
    GameObject[] meteor;
    MeteorController mc;
    GameObject rocked;
    float RotateSpeed = 20f;
    public float moveSpeed = 1f;


    // Start is called before the first frame update
    void Start()
    {
        SetPrameters();
    }

    void Update()
    {
        // Rebuilt each frame so destroyed meteors drop out before the trigger check.
        meteor = GameObject.FindGameObjectsWithTag("meteor");
        gameObject.transform.Rotate(0, 0, RotateSpeed * Time.deltaTime);
        transform.Translate(-moveSpeed * Time.deltaTime, 0f, 0f);

    }
    //set parameters for moveSpeed-a
    void SetPrameters()
    {
        RotateSpeed = 20f;
        moveSpeed = StaticVariables.moveSpeedSun;


    }

   //mehtoda koja ukanja sve meteore u zoni angular burn effecta, tag za burn poziciju za prijelaz iz unregonized u recognized je potrebna
   // zbog pojave missing objekta koji se ocisti bez provjere tipa nema metode
   //onTrigger u ovoj slucaju poziva metod unisiti iz mc istance na meteor objektu
    private void OnTriggerEnter2D(Collider2D other)
    {
        // This is null until the first Update runs, so contacts before that are ignored.
        if(meteor != null)
        {
            foreach (GameObject _meteor in meteor)
            {
                if (other.gameObject == _meteor)
                {
                    // Every meteor-tagged object must carry a MeteorController.
                    mc = _meteor.GetComponent<MeteorController>();
                    mc.Die();

                }
            }
        }


    }
}
