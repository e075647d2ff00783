using UnityEngine;

public class StyleContollerInGame : MonoBehaviour
{
    //mali panel,laser panel,defaul panel

    public GameObject[] ButtonStyles;

    // Start is called before the first frame update
    void Start()
    {
        ActivateMenu(StaticVariables.InGameStyle);
    }

    // Update is called once per frame
    void Update()
    {
        ActivateMenu(StaticVariables.InGameStyle);
    }
    /// <summary>
    /// Only ButtonStyles[InGameStyle] stays active, and an out-of-range index hides all. This runs
    /// every frame so a change shows at once.
    /// </summary>
    private void ActivateMenu(int _IDSyla)
    {
        for (int i = 0; i < ButtonStyles.Length; i++)
        {
            if (i == _IDSyla)
            {
                ButtonStyles[i].SetActive(true);

            }
            else
            {
                ButtonStyles[i].SetActive(false);
            }
        }
    }
}
