using UnityEngine;

[System.Serializable]
public class matervelocidade : MonoBehaviour
{
	public bool manter;


	// Use this for initialization
	public virtual void  Start (){}

	// Update is called once per frame
	public virtual void  Update ()
	{


		if (manter == true)
			GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity;

	}

	public virtual void  OnCollisionEnter ( Collision  collision)
	{
		manter = true;
	}
	public virtual void  Main (){}
}
