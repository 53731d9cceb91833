/*
 * Lets the player take control of another selectable object by looking at it and releasing the
 * left mouse button. Only the controlled object has its CharacterController enabled, and the
 * movement scripts use that as their on switch. The rest keep a BoxCollider so the centre-screen
 * ray can hit them. currentObject is static and starts as the object named Statue.
 */
using UnityEngine;

public class RayCast : MonoBehaviour
{
	public static GameObject currentObject;
	public static GameObject previousObject;
	
	public CameraHandler cameraHandler;
	
	private GameObject[] selectableObjects;
	private Ray ray;
	public GUIText helpText;
	public GUIText helpTextBacking;
	
	// Use this for initialization
	void Start ()
	{
		selectableObjects = GameObject.FindGameObjectsWithTag("Selectable");
		foreach(GameObject o in selectableObjects)
		{
			o.GetComponent<CharacterController>().enabled = false;
			o.GetComponent<BoxCollider>().enabled = true;
		}
		
		currentObject = GameObject.Find("Statue");
		currentObject.GetComponent<CharacterController>().enabled = true;
		currentObject.GetComponent<BoxCollider>().enabled = false;
		
		GameObject g = GameObject.Find("Scripts");
		cameraHandler = (CameraHandler)g.GetComponent(typeof(CameraHandler));
	}
	
	// Update is called once per frame
	void Update ()
	{
		helpText.enabled = false;
		helpTextBacking.enabled = false;
		Screen.showCursor = true;
		Screen.lockCursor = true;
		
		ray = cameraHandler.curCam.ScreenPointToRay(new Vector3((Screen.width/2f), (Screen.height/2f), 0));
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 500))
		{
			// The hit is looked up again by name, so the first object with that name is taken.
			// When the target is the current object or has no CharacterController, the help text
			// stays hidden.
			GameObject go = GameObject.Find(hit.collider.name);
			if(currentObject.name == go.name || go.GetComponent<CharacterController>() == null)
			{ 
				return;
			}
			
			helpText.enabled = true;
			helpTextBacking.enabled = true;
			
			if(!Input.GetMouseButtonUp(0) || cameraHandler.transitioning)
				return;
			
			currentObject.GetComponent<CharacterController>().enabled = false;
			currentObject.GetComponent<BoxCollider>().enabled = true;
			
			go.GetComponent<CharacterController>().enabled = true;
			go.GetComponent<BoxCollider>().enabled = false;

			currentObject = go;
			cameraHandler.SelectCamera(hit.collider.GetComponentInChildren<Camera>().name);
		}
	}
}
