using UnityEngine;

public class Menu : MonoBehaviour
{
	public GUIText title;	
	
	// Use this for initialization
	void Start ()
	{
		// Font size is set at start, replacing any value assigned beforehand.
		title.fontSize = 60;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
