using UnityEngine;

public class BackAndForth : MonoBehaviour
{
    public float motionAmount;
    public float startPosX;

    void Start()
    {
        startPosX = transform.position.x;
    }

    /// <summary>
    /// X runs from its start to motionAmount beyond it; Time.time / 2 halves the speed, so
    /// motionAmount 3 takes 6 seconds each way.
    /// </summary>
    void Update()
    {
        transform.position = new Vector3(startPosX + Mathf.PingPong(Time.time / 2f, motionAmount), transform.position.y, transform.position.z);
    }
}
