/*
 * At start, turns off collisions within layer 10 and between layers 0 and 10. On contact with a
 * Ball-tagged body, it mirrors that body's z velocity.
 */
using UnityEngine;

[System.Serializable]
public class bouceZ : MonoBehaviour
{
	// Use this for initialization
	public virtual void  Start ()
	{
		Physics.IgnoreLayerCollision (10, 10);
		Physics.IgnoreLayerCollision (0, 10);

	}

	// Update is called once per frame
	public virtual void  Update (){}
	public virtual void  OnCollisionEnter ( Collision collision)
	{
		if (collision.gameObject.tag == "Ball") {
			Vector3 velocity = collision.rigidbody.velocity;
			// Negating only z mirrors the motion along that axis, for example (3, 0, -5) becomes
			// (3, 0, 5).
			velocity.z = -velocity.z;
			collision.rigidbody.velocity = velocity;
		
		}
		
	}

	public virtual void  Main (){}
}
