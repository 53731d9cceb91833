/*
 * Walks a CharacterController every frame from horizontal and vertical input in the body's own
 * frame, with mouse pitch and yaw and with roll removed. While any of W, A, S or D is held, it
 * adds a bobbing vertical motion. Holding S quarters the planar speed and slows the bob. Speeds
 * are per second and are scaled by Time.deltaTime in the single Move call.
 */
using UnityEngine;

public class DogMovement : MonoBehaviour
{
		private Vector3 moveDirection = Vector3.zero;
		private Vector3 prevMoveDirection = Vector3.zero;
		
		private const float modifierMax = 3f;
		
		public float modifier;
		public float mouseSpeed = 5f;
		public float speed = 6.0f;
		private float modifierSpeed = 1f;
		
		private bool up = true;
    
    // Use this for initialization
    void Start ()
    {
    	Screen.lockCursor = true;
    	Screen.showCursor = true;
    }
    
    void Update()
    {
        CharacterController characterController = GetComponent<CharacterController>();
    	if(!characterController.enabled)
    		return;

    	moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
    	
    	if(Input.GetKey(KeyCode.S))
    	{
    		moveDirection /= 4f;
    	}
    	
    	transform.Rotate(Clamp(Input.GetAxis("Mouse Y") * -mouseSpeed), 0f, 0f);
		transform.Rotate(0f, Clamp(Input.GetAxis("Mouse X") * mouseSpeed), 0f);
		transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0f);

		
        moveDirection.y = 0;
        if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D))
        {
         	// modifier sums the vertical steps of the current phase. Reaching +3 switches to
         	// falling and reaching -3 switches back, resetting modifier to 0 each time. Normally
         	// each phase is three frames of ±1. With S held, the rise takes twelve 0.25 steps and
         	// the fall about nine steps of a third.
         	if(up)
         	{
         		if(Input.GetKey(KeyCode.S))
         		{
         			moveDirection.y += modifierSpeed/4f;
         			modifier += modifierSpeed/4f;
         		}
         		else
         		{
         			moveDirection.y += modifierSpeed;
         			modifier += modifierSpeed;
         		}
         		
         		if(modifier >= modifierMax)
         		{
         			up = false;
         			modifier = 0;
         		}
       	  	}
       	     else
        	  	{
         		if(Input.GetKey(KeyCode.S))
         		{
	        	 		moveDirection.y -= modifierSpeed/3f;
         			modifier -= modifierSpeed/3f;
         		}
         		else
         		{
	        	 		moveDirection.y -= modifierSpeed;
	         		modifier -= modifierSpeed;
	         	}
         		if(modifier <= -modifierMax)
         		{
         			up = true;
         			modifier = 0;
         		}
       	  	}
        }
        
        characterController.Move(moveDirection * Time.deltaTime);
        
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
