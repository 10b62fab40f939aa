using UnityEngine;

[System.Serializable]
public class boucelateral : MonoBehaviour
{
	// Use this for initialization
	public virtual void  Start (){}

	// Update is called once per frame
	public virtual void  Update (){}
	public virtual void  OnCollisionEnter ( Collision collision)
	{
		if (collision.gameObject.tag == "Ball") {
			Vector3 velocity = collision.rigidbody.velocity;
			velocity.x = -velocity.x;
			collision.rigidbody.velocity = velocity;
		
		}
		
	}

	public virtual void  Main (){}
}
