using UnityEngine;

public class StarSpawner : MonoBehaviour {

    public float starRange, zRange;
    Camera mainCam;

    public StarSpawner()
    {
        starRange = 1000.0f;
        zRange = 100.0f;
    }

    // Use this for initialization
    void Start () {
        mainCam = Camera.main;
        // Stars are placed around the camera's start position; StarParticle moves them as the
        // camera travels.
        for (int i = 0; i < 5000; i++)//spawn 5000 stars in front of the camera
        {
            SpawnStar();
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    void SpawnStar()//spawns a star from the 'Star particle' prafab, taking into account the cameras position
    {
        // Prefab is loaded again for each of the 5000 stars.
        Object star = Resources.Load("StarParticleObject");
        Instantiate(star, mainCam.transform.position + new Vector3(Random.Range(-starRange, starRange), Random.Range(-starRange, starRange), Random.Range(zRange, 0)), Quaternion.identity);
    }
}
