/*
 * Sends a web request to the address in the string when the object starts, yields until it
 * finishes without blocking frames, and then logs the response text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewGameModul : MonoBehaviour
{
    public NewGameModul()
    {

    }

    IEnumerator Start(){
        WWW request = new WWW("URL GDJE JE SPREMLJEN PHP");
        yield return request;
        Debug.Log(request.text);
    }
}
