/*
 * Switches the view between tagged cameras by flying a separate transition camera from the current
 * view to the chosen one. Start disables every camera tagged Camera except the one named Human
 * Camera. SelectCamera seeds the transition camera with the current pose and sets transitioning.
 * Each Update then eases it toward the target until Transition hands the view over to the target
 * camera.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour
{
	private GameObject[] cameras;
	public Camera curCam;
	private Camera transitionCam;
	private Camera targetCam;
	
	public bool transitioning;
	
	public float transitionDistanceCutoff = 0.1f;
	public float transitionAngleCutoff = 0.5f;
	public float transitionSpeed = 0.1f;

	// Use this for initialization
	void Start ()
	{
		cameras = GameObject.FindGameObjectsWithTag("Camera");
		foreach(GameObject c in cameras)
		{
			Camera cam = c.camera;
			cam.enabled = false;
			if(c.name == "Human Camera")
			{
				curCam = cam;
				cam.enabled = true;
			}
			if(c.name == "Transition Camera")
				transitionCam = cam;
				
		}
	}
	
	public void SelectCamera(string cameraName)
	{
		// Requests made during a transition are dropped, so targetCam cannot change mid-flight.
		if(transitioning)
			return;
			
		curCam.enabled = false;
		
		for(int i = 0; i < cameras.Length; i++)
		{
			if(cameras[i].name == cameraName)
			{
				targetCam = cameras[i].camera;
				
				transitionCam.transform.position = curCam.transform.position;
				transitionCam.transform.rotation = curCam.transform.rotation;
				
				transitioning = true;
			}
			else
				cameras[i].camera.enabled = false;
		}
		
		transitionCam.enabled = true;
	}
	
	bool VectorNear(Vector3 vecA, Vector3 vecB, float cutoff)
	{
		float dist = Vector3.Distance(vecA, vecB);
		if(dist < cutoff)
			return true;
			
		return false;
	}
	
	bool QuaternionNear(Quaternion quatA, Quaternion quatB, float cutoff)
	{
		float angle = Quaternion.Angle(quatA, quatB);
		if(angle < cutoff)
			return true;
			
		return false;
	}
	
	void Transition()
	{
		if(transitioning)
		{
			// Experimental Transition With a Transition Camera
			transitionCam.transform.position = Vector3.Lerp(transitionCam.transform.position, targetCam.transform.position, transitionSpeed);
			transitionCam.transform.rotation = Quaternion.Lerp(transitionCam.transform.rotation, targetCam.transform.rotation, transitionSpeed);
			
			if(VectorNear(transitionCam.transform.position, targetCam.transform.position, transitionDistanceCutoff) 
				&& QuaternionNear(transitionCam.transform.rotation, targetCam.transform.rotation, transitionAngleCutoff))
			{
				targetCam.enabled = true;
				transitionCam.enabled = false;
				curCam = targetCam;
				transitioning = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only the position is copied to the main camera; its rotation is left alone.
		Camera.main.transform.position = curCam.transform.position;
		Transition();
	}
}
