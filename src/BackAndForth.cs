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
    /// X runs between 0 and motionAmount; Time.time / 2 halves the speed, so motionAmount 3 takes 6
    /// seconds each way.
    /// </summary>
    void Update()
    {
        transform.position = new Vector3(Mathf.PingPong(Time.time / 2f, motionAmount), transform.position.y, transform.position.z);
    }
}
