using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Splash screen that waits a random time, then loads the scene that follows this one in build
/// order.
/// </summary>
public class Loading : MonoBehaviour
{
    // Loading
    public Text loadingText;


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadIn());
        StartCoroutine(AnimLoading());
    }

    // Load in Next Scene, Start Game
    IEnumerator LoadIn()
    {
        // Set random Load Time
        float timeIn = Random.Range(8.0f, 15.0f);
        // Float Random.Range includes both ends, so the wait is 8 to 15 seconds whatever the dot
        // animation is doing.
        yield return new WaitForSeconds(timeIn);
        // Load Start Game
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    // Anim Loading
    IEnumerator AnimLoading()
    {
        // Text Loading Logic
        if (loadingText != null)
        {
            // The loop runs until the Text is destroyed; one full cycle of the dots takes four
            // seconds.
            while (loadingText)
            {
                yield return new WaitForSeconds(1f);
                loadingText.text = "Loading";

                yield return new WaitForSeconds(1f);
                loadingText.text = "Loading .";

                yield return new WaitForSeconds(1f);
                loadingText.text = "Loading ..";

                yield return new WaitForSeconds(1f);
                loadingText.text = "Loading ...";
            }
        }
    }
}
