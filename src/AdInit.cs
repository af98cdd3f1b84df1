/*
 * Initializes Unity Ads when the object starts, then shows one ad as soon as one is ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdInit : MonoBehaviour
{
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID", false);
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
        {
            // Waits one frame between readiness checks.
            yield return null;
        }
        Advertisement.Show();
    }

    void Update() { }
}
