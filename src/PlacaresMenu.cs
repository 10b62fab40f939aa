/*
 * Loads three counters from PlayerPrefs once and writes them to three labels each frame. Clicking
 * the scoreboard texture toggles show, which slides the Placar panel between two positions.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PlacaresMenu : MonoBehaviour
{
	public GUIText v;
	public GUIText d;
	public GUIText e;
	
	public int vit;
	public int der;
	public int emp;

	public bool show;

	public GameObject Placar;
	public GUITexture PlacarGUI;
	
	public float Speed;

	public virtual void  Start ()
	{
		
		// Missing keys read as 0, so a first run shows zeros.
		vit = PlayerPrefs.GetInt ("Vitorias");
		der = PlayerPrefs.GetInt ("Derrotas");
		emp = PlayerPrefs.GetInt ("Empates");

	}

	public virtual void  Update ()
	{
		v.text = vit.ToString ();
		d.text =  der.ToString ();
		e.text =  emp.ToString ();

		// One click flips show only once, because the else-if branch never runs in the same frame
		// as the first branch.
		if (Input.GetMouseButtonDown (0) && PlacarGUI.HitTest(Input.mousePosition) && show == false)
			
			{
				Debug.Log ("Bu");
				
				show = true;
				
			}
		
		else if (Input.GetMouseButtonDown (0) && PlacarGUI.HitTest(Input.mousePosition) && show == true)
			
		{
			
			show = false;
			
		}
		
		
		
		// Lerp by Speed times deltaTime closes a fraction of the gap each frame. For example,
		// Speed 5 at 60 fps moves about 8% of the remaining distance per frame.
		if (show == true)
			Placar.transform.position = Vector3.Lerp (Placar.transform.position, new Vector3(0, 0, 0), Speed * Time.deltaTime);

		if (show == false)
			
			Placar.transform.position = Vector3.Lerp (Placar.transform.position, new Vector3(0, 0.35f, 0), Speed * Time.deltaTime);


	}

	public virtual void  Main (){}
}
