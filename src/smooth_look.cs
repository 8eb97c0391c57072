/*
 * Turns the camera toward the winning player, picked in Awake from the winner flags on
 * camera_victory. Each LateUpdate aims 4 units above the winner and 7 units along x toward the
 * other player, then eases the rotation there with Slerp. LateUpdate reads positions after every
 * Update of the frame. If neither flag is set, target stays empty and nothing turns.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At CS")]
public class smooth_look : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// The Slerp fraction per frame is Time.deltaTime times this. At 60 fps with 2, each frame
    /// covers about 3.3% of the remaining angle, so the turn slows near the aim.
    /// </summary>
    public float damping = 2.0f;
    public bool smooth = true;
    public float minDistance = 10f;
    public string property = string.Empty;

    private Color color;
    private float alpha = 1f;
    private Transform _myTransform;

    GameObject Player1Object;
    GameObject Player2Object;

    void Awake()
    {
        _myTransform = transform;

        // LateUpdate compares the x positions of both players, so objects named exactly Player1
        // and Player2 must exist.
        Player1Object = GameObject.Find("Player1");
        Player2Object = GameObject.Find("Player2");       

        if (camera_victory.Player1Winner == true)
        {
            target = GameObject.Find("Player1").transform;
        }

        // This is checked after the Player1 flag, so if both flags were true the camera would
        // follow Player2.
        if (camera_victory.Player2Winner == true)
        {
            target = GameObject.Find("Player2").transform;
        }
    }

    void LateUpdate()
    {       
        if (target && smooth)
        {
            // When the winner is on the left (smaller x), the aim is 7 units to its right, toward
            // the other player. If both share the same x, none of the four branches runs and the
            // rotation is kept.
            if (camera_victory.Player1Winner == true
                && Player1Object.transform.position.x < Player2Object.transform.position.x)
            {
                Quaternion rotation = Quaternion.LookRotation(new Vector3(target.transform.position.x + 7,
                    target.transform.position.y + 4,
                    target.transform.position.z)
                    - _myTransform.position);
                _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation,
                    Time.deltaTime * damping);
            }


            if (camera_victory.Player1Winner == true
                && Player1Object.transform.position.x > Player2Object.transform.position.x)
            {
                Quaternion rotation = Quaternion.LookRotation(new Vector3(target.transform.position.x - 7,
                    target.transform.position.y + 4,
                    target.transform.position.z)
                    - _myTransform.position);
                _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation,
                    Time.deltaTime * damping);
            }


            // These branches mirror the Player1 ones for a Player2 win: +7 when Player2 is left of
            // Player1, -7 otherwise.
            if (camera_victory.Player2Winner == true
                && Player2Object.transform.position.x < Player1Object.transform.position.x)
            {
                Quaternion rotation = Quaternion.LookRotation(new Vector3(target.transform.position.x + 7,
                    target.transform.position.y + 4,
                    target.transform.position.z)
                    - _myTransform.position);
                _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation,
                    Time.deltaTime * damping);
            }

            if (camera_victory.Player2Winner == true
                && Player2Object.transform.position.x > Player1Object.transform.position.x)
            {
                Quaternion rotation = Quaternion.LookRotation(new Vector3(target.transform.position.x - 7,
                    target.transform.position.y + 4,
                    target.transform.position.z)
                    - _myTransform.position);
                _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation,
                    Time.deltaTime * damping);
            }
        }
    }
}
