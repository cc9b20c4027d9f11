using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public float rocketForce, rotForce;
	public ParticleSystem rocketFire;
	Rigidbody2D rigid;

	public PlayerMovement(){
		rocketForce = 10.0f;
		rotForce = 1.0f;
	}
	void Start ()
	{
	    rigid = GetComponent<Rigidbody2D>();
        
    }
	
	void Update ()
	{
        rigid.AddForce(transform.up * rocketForce * Input.GetAxis("Throttle"));//the player is accelerating in the direction facing it's up, modelling a rocket 
        // Throttle axis of 0 turns emission off and shrinks particles to nothing.
        rocketFire.emissionRate = Input.GetAxis("Throttle")*100.0f;//these two lines change the amount and size of the rocket fire particles in proportion to the throttle
        rocketFire.startSize = Input.GetAxis("Throttle") * 0.2f;
        if (Input.GetButton("Horizontal"))
        {
			// Torque sign is negated so a positive Horizontal input turns clockwise.
			rigid.AddTorque(Input.GetAxis("Horizontal") * -rotForce);//if the player is moving in a certain horizontal direction, then spin the player in the opposite direction 
		}
		if (Input.GetButton ("Dampen")) //dampens the players velocity in small amounts so that the player can come to a stop
        {//if the drag is not already at maximum increase it's drag over time
			// Drag grows at 2 per second while held, reaching the cap of 5 after about 2.5
			// seconds; it may overshoot 5 by one frame's step.
			if (rigid.drag < 5.0f) {
				rigid.drag += Time.deltaTime * 2.0f;
			}
		} else{
            //resets drag to 0 so that the dampen effect instantly goes away when dampen is not being pressed
			rigid.drag = 0.0f;
		}
    }
}
