/*
 * Each frame drops the object by gravity units, without time scaling. It undoes the drop when the
 * first surface below lies under world height zero, because then hit.distance exceeds position.y.
 */
using UnityEngine;

public class Gravity : MonoBehaviour
{	
	private Vector3 downVec;
	
	public float gravity = 0.01f;
	public float minDistance = -609f;
	public float stopHeight = 0.01f;
	
	// Use this for initialization
	void Start ()
	{
		downVec = new Vector3(0f, stopHeight, 0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Translate(0f, -gravity, 0f);
		RaycastHit hit;
		Ray ray = new Ray(transform.position, Vector3.down);
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.distance > transform.position.y)
				transform.Translate(0f, gravity, 0f);
		}
	}
}
