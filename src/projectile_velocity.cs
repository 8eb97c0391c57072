using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class projectile_velocity : MonoBehaviour {
    //Use this script to set a projectiles initial velocity
    //Example, place this on a fireball and it will travel in the
    //direction and distance you set
    public float VelocityX;
    public float VelocityY;
    public float VelocityZ;
    public bool DestroyOnGround;
    public GameObject GroundDestroyParticle;
    void Start () {
        // Set once; needs a Rigidbody on this object. Gravity and collisions change it afterwards.
        GetComponent<Rigidbody>().velocity = new Vector3(VelocityX,VelocityY,VelocityZ);
    }
    void OnCollisionEnter(Collision CollisionObject)
    {
        if (DestroyOnGround)
        {
            // Only hits on objects tagged "GroundPlane" remove the projectile; other collisions
            // are ignored.
            if (CollisionObject.gameObject.tag == "GroundPlane")
            {
                // Destroy takes effect at the end of the frame, so the position is still valid for
                // the particle below.
                Destroy(gameObject);
                Instantiate(GroundDestroyParticle, gameObject.transform.position, Quaternion.identity);

            }
        }
    }
}
