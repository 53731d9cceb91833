/*
 * Moves a CharacterController every frame on the horizontal plane from input in the body's own
 * frame, turns it by the mouse, and holds roll at zero.
 */
using UnityEngine;

public class HumanMovement : MonoBehaviour
{
		private Vector3 moveDirection = Vector3.zero;
		private Vector3 rot;

		public float mouseSpeed = 5f;
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		public float gravity = 20.0f;
    
    // Use this for initialization
    void Start ()
    {
    }
    
    void Update()
    {
        CharacterController characterController = GetComponent<CharacterController>();
		if(!characterController.enabled)
			return;
		moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        moveDirection = this.transform.TransformDirection(moveDirection);
        moveDirection *= speed;
		
		// Mouse deltas are brought into 0..360, e.g. -2 becomes 358, and then added to the current
		// angles. Quaternion.Euler treats sums above 360 as the same angle.
		rot.x = Clamp(Input.GetAxis("Mouse Y") * -mouseSpeed);
		rot.y = Clamp(Input.GetAxis("Mouse X") * mouseSpeed);
		
		rot.x += transform.eulerAngles.x;
		rot.z = 0f;
		rot.y += transform.eulerAngles.y;
		
		transform.rotation = Quaternion.Euler(rot);	
		
        moveDirection.y = 0;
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
