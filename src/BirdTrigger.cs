/*
 * When a collider tagged Player enters this trigger, it enables the WayPointSystem component on
 * targetObject.
 */
using UnityEngine;

public class BirdTrigger : MonoBehaviour
{
    public GameObject targetObject;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            targetObject.GetComponent<WayPointSystem>().enabled = true;
        }
    }
}
