using UnityEngine;

public class ProjectilePath : MonoBehaviour {

	Rigidbody2D rigid;
	GameObject[] circles;

	void Start () 
	{
        rigid = GameObject.Find("Player").GetComponent<Rigidbody2D>();
        for (int i = 0; i < 500; i++)//instantiates 500 circle gameobjects into the scene
        {
            SpawnCircle();
        }
        // Picks up every object tagged PredictionPoint in the scene, so any other tagged object
        // also becomes part of the path.
        circles = GameObject.FindGameObjectsWithTag("PredictionPoint");//gets a reference to the circle objects
	}


    void SpawnCircle()
    {
        Object circle = Resources.Load("PredictionPoint");
        Instantiate(circle, rigid.transform.position, Quaternion.identity);
    }
	
	void Update ()
    {
        Vector2 position;//temp variable to store position for the following loop
        // Velocity is carried across loop iterations, so each point builds on the accumulated
        // velocity of all earlier points.
        Vector2 velocity = new Vector2(0, 0);//temp variable to store velocity for the following loop
        // Each point advances a fixed step of velocity/10 rather than using real frame time, so
        // the line shows shape more than timing.
        for (int i = 0; i < circles.Length; i++)
        {
            if (i == 0)
            {//for the first point on the prediction use the players position and velocity
                position = rigid.transform.position;//assign the players position to the temp variable
                velocity = rigid.velocity;//assign the players velocity to the temp variable
            }
            else
            {//assigns the previous circles position to the current temp position variable
                position = circles[i - 1].transform.position;
            }
            //loops through all planets
            GameObject[] planets = GameObject.FindGameObjectsWithTag("Planet");
            for (int x = 0; x < planets.Length; x++)
            {
                //same method of calculations as Planet.cs
                Vector2 dif = new Vector2(planets[x].transform.position.x - position.x, planets[x].transform.position.y - position.y);
                // Scaling differs from Planet.cs (1.2 and 10), so the prediction only approximates
                // the real pull.
                velocity += dif.normalized * planets[x].GetComponent<Planet>().mass * 1.2f / (dif.sqrMagnitude * 10.0f);
            }
            //updates current prediction point position ta acount for the velocity and the previous point position
            circles[i].transform.position = position + velocity/10.0f;
            //sets prediction point to sit infront of other game elements
            circles[i].transform.position = new Vector3(circles[i].transform.position.x, circles[i].transform.position.y, -130.0f);
        }


       
    }
}
