using UnityEngine;
using System;

[System.Serializable]
public class aadontdestroy : MonoBehaviour
{
	public virtual void  Awake ()
	{
		DontDestroyOnLoad(gameObject.transform.gameObject);
	}
	// Use this for initialization
	public virtual void  Start (){}

	// Update is called once per frame
	public virtual void  Update (){}

	public virtual void  Main (){}
}
