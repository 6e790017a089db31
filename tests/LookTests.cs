using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LookTests : SceneTest
{
    [Fact]
    public void SzintiCreatorLaysOutCubesThatFollowTheirBins()
    {
        var creator = Add<SzintiCreator>("Szinti");
        creator.kockaprefab = Engine.Prefab("Kocka").transform;
        creator.kockaprefab.gameObject.AddComponent<Szinti_Cube>();
        creator.kockaprefab2 = Engine.Prefab("Kocka2").transform;
        creator.kockaprefab3 = Engine.Prefab("Kocka3").transform;
        Engine.Spectrum[7] = 0.3f;
        Run(2, 0.1f);

        var cubes = Engine.Scene.Where(o => o.name == "Kocka(Clone)").ToList();
        Assert.Equal(255, cubes.Count);
        Assert.Equal(51, Count("Kocka2(Clone)"));
        Assert.Equal(255, Count("Kocka3(Clone)"));
        // 255 cubes spanning x -128 to 126 means one cube per unit, with no gaps.
        Assert.Equal(-128, cubes.Min(o => o.transform.position.x));
        Assert.Equal(126, cubes.Max(o => o.transform.position.x));
        var cube = cubes.Single(o => o.GetComponent<Szinti_Cube>().aa == 7);
        // With only Spectrum[7] at 0.3, the clone whose aa is 7 is expected at y 3 and the one
        // whose aa is 8 at y 0.
        Near(3, cube.transform.position.y);
        Near(0, cubes.Single(o => o.GetComponent<Szinti_Cube>().aa == 8).transform.position.y);
    }

    [Fact]
    public void LinerenderrJumpsOnLoudBinsAndStaysOnQuietFrames()
    {
        var jumper = Add<linerenderr>("Jumper");
        foreach (var bin in new[] { 3, 4, 53, 24, 13 })
            Engine.Spectrum[bin] = 0.02f;
        Run(1, 0.1f);
        Near(new Vector3(-50, -50, 50), jumper.transform.position);

        // The new array drops the five loud bins; bin 5 alone at 0.01 must leave the position
        // where it was.
        Engine.Spectrum = new float[256];
        Engine.Spectrum[5] = 0.01f;
        Run(1, 0.1f);
        Near(new Vector3(-50, -50, 50), jumper.transform.position);
    }

    [Fact]
    public void VillogoUIFlashesWithBinFiveAndClearsTheImage()
    {
        var sign = new GameObject("Sign");
        var renderer = sign.AddComponent<Renderer>();
        var image = new GameObject("Image_").AddComponent<Image>();
        image.color = new Color(1, 1, 1, 1);
        sign.AddComponent<VillogoUI>().imgObj = image.gameObject;
        Engine.Spectrum[5] = 0.01f;
        Run(1, 0.1f);

        var color = renderer.material.color;
        Assert.Equal(new Color(1, 1, 1, 100 / 255f), color);
        Assert.Equal(new Color(0, 0, 0, 0), image.color);

        Engine.Spectrum[5] = 0.03f;
        Run(1, 0.1f);
        Assert.Equal(new Color(1, 1, 1, 1), renderer.material.color);
    }

    [Fact]
    public void BigbummScrollsItsTextureAndTakesItsSize()
    {
        var bomb = new GameObject("BIGBUMM");
        var renderer = bomb.AddComponent<Renderer>();
        bomb.AddComponent<bigbummscriptNOO>().site = 2;
        Engine.Spectrum[5] = 0.3f;
        Run(1, 1);

        // These values are taken after one 1 s frame with bin 5 at 0.3, and the scale matches the
        // site of 2.
        var offset = renderer.material.GetTextureOffset("_MainTex");
        Near(0.55f, offset.x);
        Near(0.825f, offset.y);
        Near(new Vector3(2, 2, 2), bomb.transform.localScale);
    }

    [Fact]
    public void ExplosionIsRemovedThreeSecondsAfterItsFirstFrame()
    {
        var explosion = Add<bigbuuuumkill>("explosion");
        Run(6, 0.5f);
        // The first frame ends at time 0.5, so three seconds later is 3.5: six frames reach 3.0
        // and the object lives, and the seventh removes it.
        Assert.True(explosion);
        Assert.Equal(-90, explosion.transform.rotation.x);
        Run(1, 0.5f);
        Assert.False(explosion);
    }

    [Fact]
    public void SpawnEffectFollowsTheTurntableAndGoesAfterOneAndAHalfSeconds()
    {
        var turntable = new GameObject("forogkozepnagylap");
        var effect = Add<effectRotate_1>("createeffect");
        Run(3, 0.5f);
        Assert.Same(turntable.transform, effect.transform.parent);
        Assert.True(effect);
        // The fourth frame reaches 2.0, which is 1.5 s after the first frame's 0.5, and the effect
        // goes.
        Run(1, 0.5f);
        Assert.False(effect);
    }

    [Fact]
    public void ParticlesTakeTheColoursOfTheLeftGun()
    {
        var gun = Add<shoot_2_LR>("Shoot_left");
        gun.col1 = 0.2f;
        gun.col2 = 0.4f;
        gun.col3 = 0.6f;
        var particles = new GameObject("Particles");
        var animator = particles.AddComponent<ParticleAnimator>();
        particles.AddComponent<particlerecolorscript>();
        Run(1, 0.1f);

        // colorAnimation hands out a copy, so these are only the colours the script assigned: col1
        // to col3 as rgb and alpha 1, in all five slots.
        Assert.All(animator.colorAnimation, c => Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1), c));
        Assert.Equal(5, animator.colorAnimation.Length);
    }

    [Fact]
    public void CameraFacesThePlayerWithoutZ()
    {
        new GameObject("PLAYER").transform.position = new Vector3(10, 10, 10);
        new GameObject("KOZPONT");
        var camera = Add<Cameraeffect>("Main Camera");
        Run(1, 0.1f);

        // The camera sits at the origin, so it looks toward (10, 10, 10); the NotEqual guard
        // proves that zeroing z really changes the rotation.
        var look = Quaternion.LookRotation(new Vector3(10, 10, 10));
        Assert.NotEqual(0, look.z, 0.01f);
        Assert.Equal(look with { z = 0 }, camera.transform.rotation);
    }

    [Fact]
    public void TowerTurnsItsBackToThePlayerWithinItsOwnZ()
    {
        new GameObject("PLAYER").transform.position = new Vector3(10, 0, 50);
        var tower = Add<Toweeer>("Tower");
        Run(1, 1);
        // (-0.71, 0, 0.71) is +z turned 45° about y toward -x; two more seconds bring it to 90°,
        // along -x.
        Near(new Vector3(-0.71f, 0, 0.71f), tower.transform.forward);
        Run(1, 2);
        Near(new Vector3(-1, 0, 0), tower.transform.forward);
    }

    [Fact]
    public void SpriteFacesTheCameraWithoutZ()
    {
        new GameObject("Main Camera").transform.position = new Vector3(-5, 5, 5);
        var sprite = Add<SpriteFace>("Sprite");
        Run(1, 0.1f);

        var look = Quaternion.LookRotation(new Vector3(-5, 5, 5));
        Assert.NotEqual(0, look.z, 0.01f);
        Assert.Equal(look with { z = 0 }, sprite.transform.rotation);
    }

    [Fact]
    public void SpinTurnsAboutWorldUpAndItsOwnRight()
    {
        var spin = Add<Spin>("Spinner");
        spin.Target = spin.transform;
        Run(30, 0.1f);
        // (0.5, -0.87, 0) is 90° of yaw from +z to +x plus 60° of downward pitch, since asin(0.87)
        // is about 60°.
        Near(new Vector3(0.5f, -0.87f, 0), spin.transform.forward);
    }

    [Fact]
    public void SpawnPointRotatorTurnsAboutItsOwnZ()
    {
        var rotator = Add<SpawnPoint_ROTATOR>("forogkozepnagylap");
        rotator.transform.rotation = Quaternion.LookRotation(Vector3.right);
        // One 45 s frame: forward stays +x while up goes from +y to +z, a quarter turn about the
        // object's own z axis.
        Run(1, 45);
        Near(new Vector3(0, 0, 1), rotator.transform.up);
        Near(new Vector3(1, 0, 0), rotator.transform.forward);
    }

    [Fact]
    public void PortalJoinsTheLandscapeAndTurnsItsChild()
    {
        var landscape = new GameObject("forogkozepnagylap");
        var portal = Add<Portal>("Portal root");
        portal.Landscape = landscape.transform;
        var child = new GameObject("Portal");
        child.transform.parent = portal.transform;
        Run(60, 0.1f);

        Assert.Same(landscape.transform, portal.transform.parent);
        // After 6 s the child's up has turned a quarter, from +y to -x, while the portal's own up
        // stays +y.
        Near(new Vector3(-1, 0, 0), child.transform.up);
        Near(new Vector3(0, 1, 0), portal.transform.up);
    }

    [Fact]
    public void FOROGRETEGJoinsTheTurntableAtStart()
    {
        var turntable = new GameObject("forogkozepnagylap");
        var part = Add<FOROGRETEG>("Part");
        // AddComponent only runs Awake; joining waits for Start, which runs in the first frame.
        Assert.Null(part.transform.parent);
        Run(1, 0.1f);
        Assert.Same(turntable.transform, part.transform.parent);
    }
}
