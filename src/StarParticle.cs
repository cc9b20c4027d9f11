using UnityEngine;

public class StarParticle : MonoBehaviour {

    public float starRange, zRange;
    Camera mainCam;

    public StarParticle()
    {
        starRange = 1000.0f;//sets the square region in wwhich stars can spawn
        zRange = 100.0f;//sets the distance in front of the camera stars can spawn
    }

    // Use this for initialization
    void Start()
    {
		mainCam = Camera.main;//get reference to main camea
        // Range arguments are reversed, but Random.Range still returns a value between 0 and
        // zRange, behind the z 0 plane.
        transform.position = new Vector3(transform.position.x, transform.position.y, Random.Range(zRange, 0));//set a random position on the z-axis

    }

    // Update is called once per frame
    void Update()
    {
        Vector2 position = new Vector2(transform.position.x, transform.position.y);
        float xCam = mainCam.transform.position.x;
        float yCam = mainCam.transform.position.y;
        Vector2 offset = position - new Vector2(xCam, yCam);
        // The check is circular (radius starRange) while respawn fills a square, so corner stars
        // respawn again at once.
        if (offset.magnitude > starRange)//if the object is outside of the the spawn and render region move the star back in range
        {
            // Hidden while being moved so the star does not flash at an intermediate spot.
            transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            transform.position = new Vector3(mainCam.transform.position.x + Random.Range(-starRange, starRange), mainCam.transform.position.y + Random.Range(-starRange, starRange), Random.Range(zRange, 0));
            // Retries until the star is at least 100 units from the camera centre; with a
            // 1000-unit range this ends quickly.
            while ((new Vector2(transform.position.x, transform.position.y) - new Vector2(mainCam.transform.position.x, mainCam.transform.position.y)).magnitude < 100.0f)//dont render stars too close
            {
                transform.position = new Vector3(mainCam.transform.position.x + Random.Range(-starRange, starRange), mainCam.transform.position.y + Random.Range(-starRange, starRange), Random.Range(zRange, 0));
            }
            transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
        }
    }
}
