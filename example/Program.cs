// Does the engine's part: builds the play scene with the scripts of src/ on the engine stand-in and
// runs it, one frame of 1/60 s for each line of standard input (spectrum levels of bins 0, 1, 2, ...,
// the word "mouse" to hold mouse button 0, any other word a key pressed in that frame).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The object enters the scene at once, so AddComponent runs Awake before the assignments on later
// lines; Start waits for the first Engine.Frame, after all the wiring is done.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

// Prefabs stay out of the scene: no frame runs them and Find never sees them; Instantiate copies
// them in with their scripts and field values.
var explosion = Engine.Prefab("explosion");
explosion.AddComponent<bigbuuuumkill>();
var createeffect = Engine.Prefab("createeffect");
createeffect.AddComponent<effectRotate_1>();

var turntable = Add<SpawnPoint_ROTATOR>("forogkozepnagylap").transform;
var player = new GameObject("PLAYER") { tag = "Player" };
var bullet = Engine.Prefab("Bullet");
bullet.AddComponent<Rigidbody>();
// The explosion lies outside the bullet's tree, so every bullet clone keeps pointing at the one
// explosion prefab.
bullet.AddComponent<TAV>().explosion_Effect = explosion.transform;
player.AddComponent<shoot>().enemyprefab = bullet.transform;
var bomb = Engine.Prefab("BIGBUMM");
bomb.AddComponent<Renderer>();
bomb.AddComponent<Collider>();
bomb.AddComponent<Rigidbody>();
bomb.AddComponent<bigbummscriptNOO>();
Add<shoot_2_LR>("Shoot_left").enemyprefab = bomb.transform;
new GameObject("KOZPONT");
// i 1 gives (-40, 20), 2 gives (40, 20), 3 gives (-40, -20) and 4 gives (40, -20), all at z -100.
for (var i = 1; i <= 4; i++)
    new GameObject("SpawnPoint_" + i).transform.position = new Vector3(i % 2 == 0 ? 40 : -40, i > 2 ? -20 : 20, -100);
Add<Cameraeffect>("Main Camera").transform.position = new Vector3(0, 0, 30);

var hud = Add<SCOREDRAW>("Text_Scoree");
hud.textdraw_1 = hud.gameObject.AddComponent<Text>();
hud.textdraw_2 = Add<Text>("Text_Credits");
hud.textdraw_3 = Add<Text>("Text_3");
hud.textdraw_4 = Add<Text>("Text_4");
hud.textdraw_5 = Add<Text>("Text_5");
hud.explosion_1 = explosion.transform;

var creator = Add<EnemyCreator_1>("EnemyCreator");
var enemy = Engine.Prefab("Enemy");
var homer = enemy.AddComponent<AI2>();
homer.explosion_1 = explosion.transform;
homer.createeffect = createeffect.transform;
creator.enemy_1 = enemy.transform;
var enemy3 = Engine.Prefab("Enemy_3");
var shooter = enemy3.AddComponent<AI_3>();
shooter.explosion_1 = explosion.transform;
shooter.createeffect = createeffect.transform;
var enemyBullet = Engine.Prefab("EnemyBullet");
enemyBullet.AddComponent<Rigidbody>();
shooter.bulletShoot_1 = enemyBullet.transform;
creator.enemy_2 = enemy3.transform;
Add<EnemyAI>("Chaser").transform.position = new Vector3(0, 30, -130);

var szinti = Add<SzintiCreator>("SzintiCreator");
var kocka = Engine.Prefab("Kocka");
kocka.AddComponent<Szinti_Cube>();
szinti.kockaprefab = kocka.transform;
szinti.kockaprefab2 = Engine.Prefab("Kocka2").transform;
szinti.kockaprefab3 = Engine.Prefab("Kocka3").transform;
Add<Toweeer>("Tower").transform.position = new Vector3(0, -30, -60);
Add<SpriteFace>("Sprite");
var spin = Add<Spin>("Spin");
spin.Target = spin.transform;
Add<linerenderr>("Linerenderr");
Add<FOROGRETEG>("FOROGRETEG");
var portal = Add<Portal>("Portal_root");
portal.Landscape = turntable;
new GameObject("Portal").transform.parent = portal.transform;
var sign = new GameObject("Sign");
sign.AddComponent<Renderer>();
sign.AddComponent<VillogoUI>().imgObj = Add<Image>("Image_").gameObject;
var particles = new GameObject("Particles");
particles.AddComponent<ParticleAnimator>();
particles.AddComponent<particlerecolorscript>();
Add<Timer>("Timer").Player = player.transform;

var frame = 0;
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    // A fresh array each line, so a bin that the line leaves out reads 0, not last frame's level.
    Engine.Spectrum = new float[256];
    Engine.MouseButton0 = false;
    var bin = 0;
    // Numbers fill bins in order and other words take none: "0.2 space 0.5" sets bins 0 and 1 and
    // presses space. NaN and Infinity count as numbers, and a 257th number overruns the array and
    // throws.
    foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var level))
            Engine.Spectrum[bin++] = level;
        else if (word == "mouse")
            Engine.MouseButton0 = true;
        else
            Engine.KeysDown.Add(word);
    Engine.Frame(1 / 60f);
    frame++;
    var loaded = Engine.LoadedLevel;
    // && binds tighter than ||, so a report comes every 60 frames, on loading any level but
    // gameover, and after the last input line, where Peek gives -1.
    if (frame % 60 == 0 || loaded != null && loaded != "gameover" || Console.In.Peek() < 0)
        Report();
    if (loaded == null)
        continue;
    Console.WriteLine("level: " + loaded);
    // Any level but gameover ends the run; gameover clears LoadedLevel and adds a gameover script
    // to the scene that LoadLevel has just emptied of unkept objects.
    if (loaded != "gameover")
        break;
    Engine.LoadedLevel = null;
    Add<gameover>("gameover");
}

void Report()
{
    var enemies = Engine.Scene.Count(o => o.GetComponent<AI2>() || o.GetComponent<AI_3>() || o.GetComponent<EnemyAI>());
    var label = Engine.Labels.Select(l => l.text).FirstOrDefault();
    // Newlines in the score become " | " so each report stays one tab-separated line; after a
    // level load, hud is out of the scene but still gives its last text.
    Console.WriteLine(string.Join("\t", frame, hud.textdraw_1.text?.Replace("\n", " | "), hud.textdraw_2.text,
        "timer: " + label, "enemies: " + enemies));
}
