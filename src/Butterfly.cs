/*
 * Moves a CharacterController on each physics step from horizontal and vertical input in the
 * body's own frame, with mouse pitch and yaw. Space alone lifts by 0.5, and Space with Left Shift
 * sinks by 0.5. Otherwise modifier and up alternate a rising phase and a falling phase of twelve
 * 2.5 steps each. On each of those steps the 2.5 push lands at random on y, x or z.
 */
using UnityEngine;

public class Butterfly : MonoBehaviour
{ 			
	private Vector3 moveDirection = Vector3.zero;
	private Vector3 rot;

	private const float yConstrain = 0.241f;
	private const float modifierMax = 30f;
	private const float sideRotation = 10f;

	public float modifier;

	private float mouseSpeed = 1f;
	private float modifierSpeed = 2.5f;

	private bool up = true;
	
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
   
   // Use this for initialization
   void Start ()
   {
   	Screen.lockCursor = true;
   	rot = transform.eulerAngles;
   }
   
   void FixedUpdate()
   {
       CharacterController characterController = GetComponent<CharacterController>();
   	if(!characterController.enabled)
   		return;
   	moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
       moveDirection = transform.TransformDirection(moveDirection);
       moveDirection *= speed;
   	
   	transform.Rotate(Clamp(Input.GetAxis("Mouse Y") * -mouseSpeed), 0f, 0f);
		transform.Rotate(0f, Clamp(Input.GetAxis("Mouse X") * mouseSpeed), 0f);
		// Rotate turns about local axes, so a pitch followed by a yaw can add roll. Rebuilding the
		// rotation from x and y alone removes it.
		transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0f);
   	
       moveDirection.y = 0;
   	
   	if(Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.LeftShift))
   	{
   		moveDirection.y -= mouseSpeed/2f;
   	}
   	else if(Input.GetKey(KeyCode.Space))
   	{
   		moveDirection.y += mouseSpeed/2f;
   	}
   	else if(up)
   	{
   		modifier += modifierSpeed;
   		if(modifier >= modifierMax)
   		{
   			up = false;
   			modifier = 0;
   		}
   		else if(Random.Range(0, 100) > 50)
   		{
   			if(Random.Range(0, 100) > 50)
   				moveDirection.y += modifierSpeed;
   			else
   				moveDirection.x += modifierSpeed;
   		}
   		else
   		{
   			moveDirection.z += modifierSpeed;
   		}
   	}
   	else
   	{
   		modifier -= modifierSpeed;
   		if(modifier <= -modifierMax)
   		{
   			up = true;
   			modifier = 0;
   		}
   		else if(Random.Range(0, 100) > 50)
   		{
   			if(Random.Range(0, 100) > 50)
   				moveDirection.y -= modifierSpeed;
   			else
   				moveDirection.x -= modifierSpeed;
   		}
   		else
   		{
   			moveDirection.z -= modifierSpeed;
   		}
   	}
   	
	    characterController.Move(moveDirection * Time.fixedDeltaTime);
   }
   
   	float Clamp(float value)
	{
		if(value > 360)
			value -= 360;
		else if(value < 0)
			value += 360;
		return value; 
	}
} 
