/*
 * Drives the game's scripts through whole frames in a fresh scene and checks what they leave
 * behind: positions, clone counts, HUD fields and loaded level names. Each test builds only the
 * objects its script looks up by name or tag, fills the Engine spectrum, mouse flag or key set,
 * and then calls Run. The static helpers at the top build a tagged player, prefabs with one
 * component added, and clones of the two bullet-bearing types. Collisions are faked with Hit
 * rather than by physics, so a test controls the order in which hits arrive.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
    /// <summary>
    /// The object gets both the "PLAYER" name and the "Player" tag, so a lookup by either one finds
    /// it.
    /// </summary>
    static GameObject Player(Vector3 position)
    {
        var player = new GameObject("PLAYER") { tag = "Player" };
        player.transform.position = position;
        return player;
    }

    /// <summary>
    /// Returns the prefab's Transform because the scripts' prefab fields are Transforms; callers
    /// reach the added component through GetComponent.
    /// </summary>
    static Transform Prefab<T>(string name) where T : Component, new()
    {
        var prefab = Engine.Prefab(name);
        prefab.AddComponent<T>();
        return prefab.transform;
    }

    /// <summary>
    /// Delivers OnCollisionEnter directly, and the other party is a new scene object named by the
    /// argument, so a Count of that name also sees it.
    /// </summary>
    static void Hit(Object target, string by) =>
        (target as Component).gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject(by)));

    /// <summary>
    /// The effect prefabs are set on the prefab before Instantiate, so the clone carries them; each
    /// clone starts at (3, 0, 0).
    /// </summary>
    static AI2 Homer()
    {
        var enemy = Prefab<AI2>("Enemy").GetComponent<AI2>();
        enemy.explosion_1 = Engine.Prefab("explosion").transform;
        enemy.createeffect = Engine.Prefab("createeffect").transform;
        return Object.Instantiate(enemy, Vector3.right * 3, Quaternion.identity);
    }

    [Fact]
    public void HomingEnemyApproachesDiesOfSixHitsAndCostsShieldOnContact()
    {
        Player(new Vector3(3, 0, 0));
        new GameObject("forogkozepnagylap");
        var hud = Hud();
        var enemy = Homer();
        // Bins 1 to 5 get 0.1, as in the other loud tests.
        for (var bin = 1; bin <= 5; bin++)
            Engine.Spectrum[bin] = 0.1f;
        Run(1, 1);
        // After one 1-second frame the enemy is expected at z = -111, with x unchanged at 3.
        Near(new Vector3(3, 0, -111), enemy.transform.position);
        Assert.Equal(1, Count("createeffect(Clone)"));

        for (var i = 0; i < 6; i++)
            Hit(enemy, "Bullet(Clone)");
        Run(1, 0.1f);
        // Six hits create six "Bullet(Clone)" objects, so this count of zero expects the enemy to
        // remove each bullet that hits it.
        Assert.Equal(0, Count("Bullet(Clone)"));
        Assert.False(enemy);
        Assert.Equal(1, Count("explosion(Clone)"));
        // The exact score depends on the Random seed 7 set in SceneTest, so only the 100 to 199
        // range is checked.
        Assert.InRange(hud.score, 100, 199);

        var rammer = Homer();
        var shield = hud.shield;
        Hit(rammer, "PLAYER");
        // The shield is checked before any Run call, so the drop of 10 must happen inside the
        // collision message.
        Near(shield - 10, hud.shield);
        Run(1, 0.1f);
        Assert.False(rammer);
    }

    [Fact]
    public void HomingEnemyHoldsStillInsideMinDist()
    {
        Player(new Vector3(0, 0, -127));
        new GameObject("forogkozepnagylap");
        var enemy = Homer();
        Run(2, 1);
        // The player sits at z = -127, so the enemy is expected to stop at z = -130 after 2
        // seconds.
        Near(new Vector3(3, 0, -130), enemy.transform.position);
        // (-0.71, 0, 0.71) is a unit vector at 45 degrees between -x and +z.
        Near(new Vector3(-0.71f, 0, 0.71f), enemy.transform.forward);
    }

    [Fact]
    public void RoamingShooterFiresAlongItsUpAxis()
    {
        Player(new Vector3(0, 6, -124));
        new GameObject("forogkozepnagylap");
        for (var i = 1; i <= 4; i++)
            new GameObject("SpawnPoint_" + i).transform.position = new Vector3(0, 6, -124);
        var prefab = Prefab<AI_3>("Enemy_3").GetComponent<AI_3>();
        prefab.createeffect = prefab.explosion_1 = Engine.Prefab("explosion").transform;
        prefab.bulletShoot_1 = Prefab<Rigidbody>("EnemyBullet");
        var enemy = Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
        // Runs up to 300 frames of 0.01 s, which is 3 simulated seconds, and stops at the first
        // enemy bullet.
        for (var frame = 0; frame < 300 && Count("EnemyBullet(Clone)") == 0; frame++)
            Run(1, 0.01f);

        var shot = GameObject.Find("EnemyBullet(Clone)").GetComponent<Rigidbody>();
        // Each component is 0.7071 × 20 ≈ 14.14, so the shot's speed is 20.
        Near(new Vector3(0, 0.7071f, -0.7071f) * 20, shot.velocity);

        // Each enemy picks its first target in Start: the player or one of the spawn points.
        var enemies = Enumerable.Range(0, 20).Select(_ => Object.Instantiate(prefab, new Vector3(), Quaternion.identity)).ToList();
        Run(1, 0.01f);
        // With a fixed seed this is deterministic; it needs at least one of the 20 clones to
        // target something other than the player.
        Assert.Contains(enemies, e => e.choosed != e.Player);
    }

    [Fact]
    public void ChaserTurnsTowardThePlayerAndMovesForward()
    {
        Player(new Vector3(10, 0, 0));
        var turntable = new GameObject("forogkozepnagylap");
        var chaser = Add<EnemyAI>("Chaser");
        // The script is expected to parent itself under the object found by that name.
        Assert.Same(turntable.transform, chaser.transform.parent);
        Run(1, 0.1f);
        // The chaser moves √(1.41² + 1.41²) ≈ 2 units along the diagonal in one 0.1 s frame.
        Near(new Vector3(1.41f, 0, 1.41f), chaser.transform.position);
    }

    [Fact]
    public void WavesSpawnAtDepthAndALoudBeatAddsOne()
    {
        var creator = Add<EnemyCreator_1>("Creator");
        creator.enemy_1 = Engine.Prefab("Enemy").transform;
        creator.enemy_2 = Engine.Prefab("Enemy_3").transform;
        // Every spawned enemy is counted by its clone suffix, whatever prefab it came from.
        int Spawned() => Engine.Scene.Count(o => o.name.EndsWith("(Clone)"));
        Run(10, 1);
        // Ten 1-second frames spawn nothing, and the eleventh frame spawns the first wave.
        Assert.Equal(0, Spawned());
        Run(1, 1);
        var first = Spawned();
        // The first wave holds one enemy if it is an Enemy_3 and two otherwise.
        Assert.Equal(Count("Enemy_3(Clone)") == 1 ? 1 : 2, first);

        for (var bin = 1; bin <= 5; bin++)
            Engine.Spectrum[bin] = 0.1f;
        Run(10, 1);
        // With the spectrum loud, the next ten seconds add two or three enemies, and the wave
        // counter reaches 2.
        Assert.InRange(Spawned() - first, 2, 3);
        Assert.Equal(2, creator.waweNum);
        Assert.All(Engine.Scene.Where(o => o.name.EndsWith("(Clone)")), o =>
        {
            Assert.Equal(-130, o.transform.position.z);
            Assert.InRange(o.transform.position.x, -45, 45);
            Assert.InRange(o.transform.position.y, -25, 25);
        });
    }

    [Fact]
    public void PlayerGunShotFollowsTheLoudness()
    {
        var gun = Add<shoot>("PLAYER");
        gun.enemyprefab = Prefab<Rigidbody>("Bullet");
        for (var bin = 1; bin <= 5; bin++)
            Engine.Spectrum[bin] = 0.1f;
        Engine.MouseButton0 = true;
        Run(1, 0.1f);
        // Only y is non-zero: the shot goes straight up with a speed set by the spectrum.
        Near(new Vector3(0, 15.2f, 0), GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void GunsDoNotFireWithTheButtonUp()
    {
        Add<shoot>("PLAYER").enemyprefab = Prefab<Rigidbody>("Bullet");
        Add<shoot_2_LR>("Shoot_left").enemyprefab = Prefab<Rigidbody>("BIGBUMM");
        // All 256 bins are loud, but without MouseButton0 neither gun may fire in 10 seconds.
        Engine.Spectrum = Enumerable.Repeat(0.5f, 256).ToArray();
        Run(100, 0.1f);
        Assert.Equal(0, Count("Bullet(Clone)") + Count("BIGBUMM(Clone)"));
    }

    [Fact]
    public void LeftGunShotFollowsTheLoudnessAndColoursWrap()
    {
        var gun = Add<shoot_2_LR>("Shoot_left");
        gun.enemyprefab = Prefab<Rigidbody>("BIGBUMM");
        // Bin 1 stays silent here, unlike the right gun's test, and bin 10 is set separately.
        for (var bin = 2; bin <= 5; bin++)
            Engine.Spectrum[bin] = 0.1f;
        Engine.Spectrum[10] = 0.3f;
        Engine.MouseButton0 = true;
        Run(1, 0.1f);
        Near(new Vector3(0, 14.6f, 0), GameObject.Find("BIGBUMM(Clone)").GetComponent<Rigidbody>().velocity);
        // After one frame the colour functions give exactly 0, 1 and 0; after two more frames the
        // third gives about 0.6.
        Assert.Equal(new float[] { 0, 1, 0 }, new[] { gun.col1a(), gun.col2a(), gun.col3a() });
        Run(2, 0.1f);
        Near(0.6f, gun.col3a());
    }

    static TAV Projectile()
    {
        var prefab = Prefab<TAV>("Bullet").GetComponent<TAV>();
        prefab.explosion_Effect = Engine.Prefab("explosion_Effect").transform;
        return Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
    }

    [Fact]
    public void ProjectileExplodesOnEnemy2()
    {
        var bullet = Projectile();
        Run(1, 0.5f);
        Hit(bullet, "Enemy_2");
        Assert.Equal(1, Count("explosion_Effect(Clone)"));
        Run(1, 0.5f);
        Assert.False(bullet);
    }

    [Fact]
    public void ProjectileIgnoresClonesAndGoesAfterFiveSeconds()
    {
        var bullet = Projectile();
        Run(1, 0.5f);
        Hit(bullet, "Enemy_2(Clone)");
        // The bullet is alive after 1 + 9 frames of 0.5 s, which is 5.0 s, and is gone after the
        // next frame at 5.5 s.
        Run(9, 0.5f);
        Assert.True(bullet);
        Assert.Equal(0, Count("explosion_Effect(Clone)"));
        Run(1, 0.5f);
        Assert.False(bullet);
    }

    [Fact]
    public void HudShowsScoreLivesShieldAndBombs()
    {
        var hud = Hud();
        hud.pointpluss();
        hud.shieldMinus_2();
        Run(1, 0.5f);
        Assert.InRange(hud.score, 100, 199);
        // The text spells "Healts" as written; 70% is the shield after one shieldMinus_2 from the
        // HUD's starting value.
        Assert.Equal($"score: {hud.score}\nHealts: 5\nShield: 70%\nBomb: 3", hud.textdraw_1.text);
        Assert.Equal(hud.randname(), hud.textdraw_2.text);
    }

    [Fact]
    public void ShieldBelowZeroCostsALifeAndResetsThePlayer()
    {
        var hud = Hud();
        var player = Player(new Vector3(5, 5, 5));
        hud.shield = 5;
        // The shield starts at 5, so one shieldMinus_1 with serules_1 = 10 takes it below zero.
        hud.serules_1 = 10;
        hud.shieldMinus_1();
        Run(1, 0.1f);
        Assert.Equal(100, hud.shield);
        Assert.Equal(4, hud.healts);
        Near(new Vector3(0, 0, 0), player.transform.position);
        var explosions = Engine.Scene.Where(o => o.name == "explosion(Clone)").Select(o => o.transform.position.x);
        // Explosions are expected in scene order: first at the player's old x = 5, then at the
        // reset position x = 0.
        Assert.Equal(new float[] { 5, 0 }, explosions);
    }

    [Fact]
    public void LastLifeLostLoadsGameOver()
    {
        var hud = Hud();
        Player(new Vector3());
        hud.healts = 1;
        // Losing the last life is expected to load "gameover", set healts to 10 and remove the
        // player.
        hud.shield = -1;
        Run(1, 0.1f);
        Assert.Equal("gameover", Engine.LoadedLevel);
        Assert.Equal(10, hud.healts);
        Assert.Null(GameObject.Find("PLAYER"));
    }

    [Fact]
    public void BombsAreSpentOnlyWhileAnyAreLeft()
    {
        var hud = Hud();
        hud.bombnum = 1;
        Assert.True(hud.bombnummin());
        // With one bomb, the first spend succeeds and the second fails, leaving the count at 0
        // rather than -1.
        Assert.False(hud.bombnummin());
        Assert.Equal(0, hud.bombnumget());
    }

    [Fact]
    public void CreditLineFollowsTheClock()
    {
        var hud = Hud();
        hud.num = 2;
        // Clocks 9.9, 10, 20, 21 and 30 fall on both sides of the 10, 20 and 30 boundaries that
        // the assertions compare.
        var lines = new[] { 9.9f, 10, 20, 21, 30 }.Select(clock =>
        {
            hud.clock = clock;
            return hud.randname();
        }).ToArray();
        Assert.Equal(lines[1], lines[2]);
        Assert.StartsWith("by: ", lines[1]);
        Assert.StartsWith("Music by: ", lines[3]);
        // num = 2 appears zero-padded to three digits and followed by a tab.
        Assert.Equal("Greeting: Greet002\t", lines[4]);
        Assert.DoesNotContain("by: ", lines[0]);
    }

    [Fact]
    public void TimerShowsSecondsLeftThenKeepsThePlayerIntoEndJS()
    {
        var player = Player(new Vector3());
        var timer = Add<Timer>("Timer");
        timer.c = 2;
        timer.Player = player.transform;
        Run(1, 0.25f);
        var label = Assert.Single(Engine.Labels);
        // A 42 × 38 label in the top-right corner of a 1280-wide screen starts at x = 1280 - 42 =
        // 1238.
        Assert.Equal((new Rect(1280 - 42, 0, 42, 38), "2"), label);
        Assert.Null(Engine.LoadedLevel);

        Run(7, 0.25f);
        // Eight frames of 0.25 s make 2 seconds, which uses up c = 2.
        Assert.Equal("endJS", Engine.LoadedLevel);
        Assert.Same(player, GameObject.Find("PLAYER"));
        Assert.False(timer);
    }

    [Fact]
    public void GameOverGoesToTheMainMenuOnEscapeOnly()
    {
        Add<gameover>("gameover");
        Engine.KeysDown.Add("space");
        // Space held for three frames must not change the level.
        Run(3, 0.1f);
        Assert.Null(Engine.LoadedLevel);
        Engine.KeysDown.Add("escape");
        Run(1, 0.1f);
        Assert.Equal("Main Menu", Engine.LoadedLevel);
    }
}
