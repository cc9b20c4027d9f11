/*
 * Checks the game scripts on the scene that the example builds: throttle, turning, damping, planet
 * gravity, camera follow and zoom, the predicted path, and star respawning. Each test sets axes in
 * Input.axes or moves the player directly, plays frames through Scene.Play and reads back
 * positions, velocities and component fields.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene is static, so these run one at a time, each on a scene that the example builds anew.
public class GameTests
{
    readonly GameObject player;
    readonly Rigidbody2D rigid;

    public GameTests()
    {
        Program.Build();
        player = GameObject.Find("Player");
        rigid = player.GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// The default step of 1/60 s matches the one the example plays.
    /// </summary>
    static void Play(int frames, float dt = 1 / 60f)
    {
        for (int i = 0; i < frames; i++)
            Scene.Play(dt);
    }

    [Fact]
    public void ThrottlePushesAlongTheNoseAndSetsTheRocketFire()
    {
        player.transform.angle = (float)Math.PI / 2; // nose to the left
        Input.axes["Throttle"] = 1;
        Play(1);
        // An angle of π/2 makes up equal to (-1, 0), and with drag 0 one step gives velocity =
        // force × dt, so a thrust of 10 yields -10/60; the tolerance leaves room for the planets'
        // pull.
        Assert.Equal(-10 / 60f, rigid.velocity.x, 0.02f);
        Assert.Equal(0, rigid.velocity.y, 0.02f);
        var fire = player.GetComponent<ParticleSystem>();
        Assert.Equal((100f, 0.2f), (fire.emissionRate, fire.startSize));
        Input.axes["Throttle"] = 0;
        Play(1);
        Assert.Equal((0f, 0f), (fire.emissionRate, fire.startSize));
    }

    [Fact]
    public void PositiveHorizontalTurnsClockwise()
    {
        Input.axes["Horizontal"] = 1;
        Play(30);
        // The angle counts counterclockwise, so a negative angle is a clockwise turn, and up =
        // (-sin, cos) then has a positive x.
        Assert.True(player.transform.angle < 0);
        Assert.True(player.transform.up.x > 0);
    }

    [Fact]
    public void DampenRaisesDragByTwoASecondUpToFiveAndReleaseResetsIt()
    {
        Input.axes["Dampen"] = 1;
        Play(1, 0.5f);
        Assert.Equal(1f, rigid.drag);
        // At two per second, six half-second frames would reach 6, so this checks the cap at 5.
        Play(5, 0.5f);
        Assert.Equal(5f, rigid.drag);
        Input.axes["Dampen"] = 0;
        Play(1);
        Assert.Equal(0f, rigid.drag);
    }

    [Fact]
    public void EachPlanetPullsThePlayerHarderWhenNearer()
    {
        foreach (var planet in GameObject.FindGameObjectsWithTag("Planet"))
        {
            var pulls = new[] { 5f, 10f }.Select(distance =>
            {
                player.transform.position = planet.transform.position + new Vector3(distance, 0);
                // Each pull is measured from rest over one frame, so the velocity equals the
                // acceleration × dt.
                rigid.velocity = new Vector2(0, 0);
                Play(1);
                return rigid.velocity;
            }).ToList();
            Assert.True(pulls[0].x < 0 && pulls[1].x < 0);
            // Halving the distance must more than triple the pull; an inverse-square pull would
            // give four times.
            Assert.True(pulls[0].magnitude > 3 * pulls[1].magnitude);
        }
    }

    [Fact]
    public void CameraFollowsThePlayerLedByItsVelocityAndZoomsWithinBounds()
    {
        player.transform.position = new Vector3(20, -10);
        rigid.velocity = new Vector2(-300, 100);
        // Update runs before the physics step in each frame, so the camera reads the position and
        // velocity set here.
        Play(1);
        var cam = Camera.main.transform;
        Assert.Equal((17f, -8f, -200f), (cam.position.x, cam.position.y, cam.position.z));
        // Scroll values far beyond any normal input show that the zoom stops at -140 and -300.
        Input.axes["Mouse ScrollWheel"] = 100;
        Play(1);
        Assert.Equal(-140f, cam.position.z);
        Input.axes["Mouse ScrollWheel"] = -100;
        Play(1);
        Assert.Equal(-300f, cam.position.z);
    }

    [Fact]
    public void FiveHundredPointsAreLaidFromThePlayerUnderEachPlanetsPull()
    {
        foreach (var planet in GameObject.FindGameObjectsWithTag("Planet"))
        {
            player.transform.position = planet.transform.position + new Vector3(10, 0);
            rigid.velocity = new Vector2(0, 0);
            Play(1);
            var points = GameObject.FindGameObjectsWithTag("PredictionPoint");
            // The second planet is checked after more frames, so the count also shows that new
            // points do not pile onto the earlier ones.
            Assert.Equal(500, points.Length);
            Assert.All(points, p => Assert.Equal(-130f, p.transform.position.z));
            Assert.True(((Vector2)points[0].transform.position - player.transform.position).magnitude < 1);
            // The player starts 10 from the planet, so a sixth point nearer than 9.5 shows that
            // the path bends toward it.
            Assert.True(((Vector2)points[5].transform.position - planet.transform.position).magnitude < 9.5f);
        }
    }

    [Fact]
    public void StarsSurroundTheCameraAndOneOutOfRangeIsMovedBack()
    {
        Play(1);
        var stars = Scene.objects.Where(o => o.GetComponent<StarParticle>() != null).ToList();
        // Start has run once by now, so the spawner's stars all exist after the first frame.
        Assert.Equal(5000, stars.Count);
        var star = stars[0].transform;
        // The star is moved far outside its range and enlarged, and after one frame it must lie
        // within 1000 of the camera on each axis, at least 100 from it, and back at a scale of
        // 0.25.
        star.position = new Vector3(5000, 0, 50);
        star.localScale = new Vector3(1, 1, 1);
        Play(1);
        var cam = Camera.main.transform.position;
        var offset = (Vector2)star.position - cam;
        Assert.True(Math.Abs(offset.x) <= 1000 && Math.Abs(offset.y) <= 1000 && offset.magnitude >= 100);
        Assert.Equal(0.25f, star.localScale.x);
    }
}
