/*
 * While Fire1 is held, spawns copies of the projectile prefab at this object's position and
 * rotation, no more than once per fireRate seconds. Each copy flies along this object's forward
 * direction at speed 5 and is then turned 90 degrees.
 */
using UnityEngine;

[System.Serializable]
public class fire : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject projectile;
    
    private float fireRate = 0.025f;
    
    private float nextFire = 0;
    public void FixedUpdate()
    {

        if ((UnityEngine.Input.GetButton("Fire1") && (UnityEngine.Time.time > nextFire)))
        {
            // The next shot is allowed only after fireRate seconds, about 40 shots per second.
            nextFire = (UnityEngine.Time.time + fireRate);
            UnityEngine.GameObject nonRotatedFlame;
            UnityEngine.Vector3 projectileDirection;
            nonRotatedFlame = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(projectile, ((UnityEngine.Component)(this)).transform.position, ((UnityEngine.Component)(this)).transform.rotation);
            projectileDirection = ((UnityEngine.Component)(this)).transform.TransformDirection((UnityEngine.Vector3.forward * 5));
            nonRotatedFlame.rigidbody.velocity = projectileDirection;
            // The velocity is in world space, so this rotation changes only how the flame looks,
            // not where it flies.
            nonRotatedFlame.transform.Rotate(90, 0, 0);
        }
    }
    public void Main()
    {
    }
}
