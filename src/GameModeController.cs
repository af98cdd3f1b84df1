/*
 * Runs a countdown clock that sets the PlayerController on the same GameObject to Complete at
 * zero, and in Arcade mode draws the clock from digit textures. Update works out minutes and
 * seconds from the remaining time each frame. OnGUI only reads those fields, so it depends on
 * Update having run.
 */
using UnityEngine;

public class GameModeController : MonoBehaviour
{
    public enum gameType {
        Arcade,
        Survival
    }


    public gameType currentGametype;
    public int timeMinutes;
    public int timeSeconds;
    public float timeTotal;
    public string curTimeString;
    public char[] tDigits;

    public Texture2D[] timeSprites;

    void Start()
    {
        if(currentGametype == gameType.Arcade) {
            // Arcade gives two minutes; other modes keep the timeTotal set on the component.
            timeTotal = 120f;
        }
    }

    void Update()
    {
        timeTotal -= Time.deltaTime;
        // With 75.4 s left: seconds 15, minutes 1.
        timeSeconds = (int)timeTotal % 60;
        timeMinutes = (int)timeTotal / 60;
        curTimeString = timeSeconds.ToString();
        tDigits = curTimeString.ToCharArray();
        if (timeTotal <= 0)
        {
            transform.GetComponent<PlayerController>().currentState = PlayerController.gameState.Complete;
        }
    }

    void OnGUI()
    {
        if(currentGametype == gameType.Arcade && transform.GetComponent<PlayerController>().currentState == PlayerController.gameState.Play) {
                // Screen.width / 100 is integer division: a 1080-wide screen gives 10 pixels per
                // percent unit.
                GUI.BeginGroup(new Rect(Screen.width / 100 * 74f, Screen.height / 100 * 2, Screen.width / 100 *20, Screen.height / 100 * 5));
                GUI.DrawTexture(new Rect(Screen.width / 100 * 0.2f, 0, Screen.width / 100 * 5f, Screen.height / 100 * 5f), timeSprites[timeMinutes]);
                // Index 10 is the texture drawn between the minute and second digits.
                GUI.DrawTexture(new Rect(Screen.width / 100 * 2.5f, 0, Screen.width / 100 * 5f, Screen.height / 100 * 5f), timeSprites[10]);
                // Seconds below 10 give a single character, so the else branch draws a zero
                // texture before the digit.
                if (tDigits.Length > 1)
                {
                    for (int i = 0; i < curTimeString.Length; i++)
                    {
                        char curChar = tDigits[i];
                        GUI.DrawTexture(new Rect(Screen.width / 100 * (5.8f + i * 3.6f), Screen.height / 100 *0.5f, Screen.width / 100 * 3.5f, Screen.height / 100 * 3.5f), timeSprites[(int)char.GetNumericValue(curChar)]);
                    }
                }
                else
                {
                GUI.DrawTexture(new Rect(Screen.width / 100 * 5.8f, Screen.height / 100 * 0.5f, Screen.width / 100 * 3.5f, Screen.height / 100 * 3.5f), timeSprites[0]);
                GUI.DrawTexture(new Rect(Screen.width / 100 * 9.4f, Screen.height /100 *0.5f, Screen.width / 100 * 3.5f, Screen.height / 100 * 3.5f), timeSprites[(int)char.GetNumericValue(tDigits[0])]);
                }

                GUI.EndGroup();
            }
        }
}
