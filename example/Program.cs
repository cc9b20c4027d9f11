// Plays the Unity editor's part: builds the scene that the scripts look for, feeds them input and plays frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Input needs five words: the four axis values in the order of axisNames, then a whole number
    /// of frames that is 0 or more.
    /// </summary>
    const string usage = "usage: throttle horizontal dampen scroll frames, for instance 1 0 0 0 60";

    public static void Build()
    {
        // The prefabs are made first, so that clearing the scene leaves them out of it.
        var point = new GameObject("PredictionPoint") { tag = "PredictionPoint" };
        var star = new GameObject("StarParticleObject");
        // Instantiate copies the prefab's scale, so each star spawned from this prefab starts at a
        // quarter size.
        star.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
        star.AddComponent<StarParticle>();
        Resources.prefabs["PredictionPoint"] = point;
        Resources.prefabs["StarParticleObject"] = star;
        Scene.objects.Clear();
        // Axis values left from an earlier Build are dropped, so any axis not set afterwards reads
        // 0 through Input.GetAxis.
        Input.axes.Clear();

        var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<CameraMovement>();
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody2D>();
        // The player's own particle system becomes its rocket fire, and Main and the tests read
        // its emission rate and size back from the player.
        player.AddComponent<PlayerMovement>().rocketFire = player.AddComponent<ParticleSystem>();
        foreach (var at in new[] { new Vector3(40, 10), new Vector3(-30, -50) })
        {
            var planet = new GameObject("Planet") { tag = "Planet" };
            planet.transform.position = at;
            planet.AddComponent<Planet>();
        }
        new GameObject("Projectile Path").AddComponent<ProjectilePath>();
        new GameObject("Star Spawner").AddComponent<StarSpawner>();
    }

    public static void Main()
    {
        // With the invariant culture, float.TryParse takes a point as the decimal mark and the
        // report prints one, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Build();
        var player = GameObject.Find("Player");
        var rigid = player.GetComponent<Rigidbody2D>();
        var fire = player.GetComponent<ParticleSystem>();
        var cam = Camera.main.transform;
        string[] axisNames = { "Throttle", "Horizontal", "Dampen", "Mouse ScrollWheel" };
        Console.WriteLine(usage);
        string line;
        // Each line is one command, and the loop ends when the input ends.
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var values = new float[4];
            int frames = 0;
            // The frame count is checked before the floats, and Any stops at the first value that
            // fails, so "1 0 0 0 60" plays 60 frames while "1 0 0 60" prints the usage again.
            if (words.Length != 5 || !int.TryParse(words[4], out frames) || frames < 0 || Enumerable.Range(0, 4).Any(i => !float.TryParse(words[i], out values[i])))
            {
                Console.WriteLine(usage);
                continue;
            }
            for (int i = 0; i < 4; i++)
                Input.axes[axisNames[i]] = values[i];
            for (int i = 0; i < frames; i++)
                Scene.Play(1 / 60f);

            var points = GameObject.FindGameObjectsWithTag("PredictionPoint");
            var stars = Scene.objects.Select(o => o.GetComponent<StarParticle>()).Where(s => s != null).ToList();
            // A star counts when it lies within starRange of the camera on both x and y, a square
            // around the camera; z is ignored.
            int near = stars.Count(s => Math.Abs(s.transform.position.x - cam.position.x) <= s.starRange && Math.Abs(s.transform.position.y - cam.position.y) <= s.starRange);
            // The angle is kept in radians and printed in degrees, so an angle of π/2 prints 90.0.
            Console.WriteLine($"player {player.transform.position} velocity {rigid.velocity} rotation {player.transform.angle * 180 / Math.PI:F1} deg drag {rigid.drag:F2}"
                + $" | fire {fire.emissionRate:F0}/s size {fire.startSize:F2} | camera {cam.position}"
                + $" | {points.Length} prediction points, last {points.LastOrDefault()?.transform.position} | {near} of {stars.Count} stars within starRange");
        }
    }
}
