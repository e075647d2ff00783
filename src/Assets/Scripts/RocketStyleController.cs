using UnityEngine;

public class RocketStyleController : MonoBehaviour
{
    // niz rocket stylova aktivacija sa prekidacima
    public GameObject[] rocketStyle;

    private void Awake()
    {
        ActivateMenu(StaticVariables.rocketActive);
    }

    // Update is called once per frame
    void Update()
    {
        ActivateMenu(StaticVariables.rocketActive);
    }
    //activation of rocket stylove
    private void ActivateMenu(int _IDSyla)
    {
        // Only the entry at index rocketActive stays active, and an index outside the array hides
        // all of them. This runs every frame so a style change shows at once.
        for (int i = 0; i < rocketStyle.Length; i++)
        {
            if (i == _IDSyla)
            {
                try
                {
                    rocketStyle[i].SetActive(true);
                }
                catch
                {
                }
            }
            else
            {
                rocketStyle[i].SetActive(false);
            }
        }
    }
}
