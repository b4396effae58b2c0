/*
 * Models one flame blob: each physics step it spends one unit of a random fuel budget and destroys
 * itself when the budget runs out. While in state 1 it is pushed upward. Once its rigidbody falls
 * asleep it switches to state 2, drops the rigidbody and grows by half, staying put until its fuel
 * runs out.
 */
using UnityEngine;

[System.Serializable]
public class FireNode : UnityEngine.MonoBehaviour
{
	private int fuelLeft;

	private int burnstate;
    public void Start()
    {
        // The integer overload of Random.Range excludes the maximum, so a flame lasts 250 to 499
        // fixed steps.
        fuelLeft = UnityEngine.Random.Range(250, 500);
        burnstate = 1;
		((UnityEngine.Component)(this)).rigidbody.sleepVelocity = 0.3f;
		((UnityEngine.Component)(this)).rigidbody.sleepAngularVelocity = 0.5f;
    }
    public void FixedUpdate()
    {
        fuelLeft = (fuelLeft - 1);
        if ((fuelLeft < 0))
        {
            UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject);
        }
        if ((burnstate == 1))
        {
            UnityEngine.Vector3 velocity = ((UnityEngine.Component)(this)).rigidbody.velocity;
            velocity.y += (8 * UnityEngine.Time.deltaTime);
            ((UnityEngine.Component)(this)).rigidbody.velocity = velocity;
            // The sleep thresholds set in Start decide how slowly the flame must move before it
            // counts as settled.
            if (((UnityEngine.Component)(this)).rigidbody.IsSleeping())
            {
                burnstate = 2;
                // With the rigidbody gone, state 2 keeps the branch above from touching it again.
                UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).rigidbody);
                ((UnityEngine.Component)(this)).transform.localScale = (((UnityEngine.Component)(this)).transform.localScale * 1.5f);
            }
        }
    }
    public void Main()
    {
    }
}
