using UnityEngine;

public class CameraMovement : MonoBehaviour
{
	public float zoomAmount;
	GameObject player;
	Rigidbody2D rigid;

	public CameraMovement(){
		zoomAmount = -200.0f;//zoomAmmount is different to the z-position of the camera to make sure that when it updates the camera it still maitains it's zoom
	}

	void Start()
	{
        player = GameObject.Find("Player");
        rigid = player.GetComponent<Rigidbody2D>();
	}

	void Update()
	{
		zoomAmount += Input.GetAxis("Mouse ScrollWheel") * 5;
		// Zoom stays between -300 and -140, so scrolling can never push the camera through the
		// scene or far beyond it.
		zoomAmount = Mathf.Clamp (zoomAmount, -300.0f, -140.0f);
		// Velocity components clamp to -150..150, so the look-ahead shifts either way by
		// at most 150/50 = 3 units per axis.
		Vector3 vel = new Vector3 (Mathf.Clamp (rigid.velocity.x, -150.0f, 150.0f), Mathf.Clamp (rigid.velocity.y, -150.0f, 150.0f), 0.0f);//using velocity so that the camera can look into the direction the player is moving

        // Assigning a Vector2 sets z to 0; the z is restored from zoomAmount two lines below.
        transform.position = new Vector2(player.transform.position.x, player.transform.position.y);
        transform.position += vel / 50.0f;
        transform.position = new Vector3(transform.position.x, transform.position.y, zoomAmount);
	}
}
