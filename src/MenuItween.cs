/*
 * Eases the logo, social and button objects toward fixed positions each frame by Speed*deltaTime
 * of the remaining gap, so the menu slides into place and settles.
 */
using UnityEngine;
[System.Serializable]
public class MenuItween : MonoBehaviour {
public GameObject Logo;
public GameObject Social;
public GameObject buttons;
public float Speed;


	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
		
		Logo.transform.position = Vector3.Lerp(Logo.transform.position, new Vector3(.36f,.5f,0),Speed*Time.deltaTime);
		Social.transform.position = Vector3.Lerp(Social.transform.position, new Vector3(0.0f,0f,0),Speed*Time.deltaTime);
		buttons.transform.position = Vector3.Lerp(buttons.transform.position, new Vector3(0.0f,0f,0),Speed*Time.deltaTime);
	}
}
