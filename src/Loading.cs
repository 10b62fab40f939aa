using UnityEngine;
using System.Collections;
[System.Serializable]
public class Loading : MonoBehaviour {
	//Contador
	public void Start ()
	{
		StartCoroutine(
		Load()
		);
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}
	public IEnumerator Load() {  
		yield return new WaitForSeconds (1);
		Application.LoadLevel("Menu");
	}
}
