using UnityEngine;

public class Planet : MonoBehaviour {

	public float mass;
	GameObject player;
    
	void Start ()
	{
        // Same value is read by ProjectilePath, so changes here also change the predicted path.
        mass = 1000.0f;
        player = GameObject.Find("Player");
    }
	
	void Update ()

	{
        //gets differnce in position between player and plane
        Vector2 dif = new Vector2(transform.position.x - player.transform.position.x, transform.position.y - player.transform.position.y);
        //adds force to player inversely propotional to the square distance between them
        player.GetComponent<Rigidbody2D>().AddForce(dif.normalized * mass / dif.sqrMagnitude);
        Debug.DrawRay(player.transform.position,dif);
    }
}
