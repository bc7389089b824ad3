// Scene "balls": ball popping. Balls appear under Container; the host moves them (pos), since
// the stand-in has no gravity.
using UnityEngine;

public static partial class Scenes
{
    static void Balls()
    {
        // Each text is a GUIText object carrying the gui script, with its starting text.
        GUIText score = Text("score", "0");
        GUIText lives = Text("lives", "3");
        GUIText win = Text("win", "You Won!");
        // The win text starts disabled, so show leaves it out until something enables it.
        win.enabled = false;
        GUIText timer = Text("timer", "180");
        // One burst prefab is shared by every ball's chack and by winLost.
        GameObject burst = Prefab("burst", typeof(ParticleAnimator));

        GameObject container = Make("Container", new Vector3(0, 3, 0), typeof(instantiate));
        string[] colours = { "Red", "Green", "Blue" };
        Color[] paints = { Color.red, Color.green, Color.blue };
        instantiate spawner = container.GetComponent<instantiate>();
        // Sized to the colour list, so ballsArray[i] holds the ball for colours[i] and paints[i].
        spawner.ballsArray = new Transform[colours.Length];
        for (int i = 0; i < colours.Length; i++)
        {
            GameObject ball = Prefab(colours[i], typeof(SphereCollider), typeof(Rigidbody), typeof(MeshRenderer), typeof(chack), typeof(zlock), typeof(AudioSource), typeof(ballsound));
            // The tag is the colour name, e.g. "Red" for ballsArray[0].
            ball.tag = colours[i];
            ball.transform.localScale = Vector3.one * 0.3f;
            ball.renderer.sharedMaterial.color = paints[i];
            // chack is disabled on the prefab, so copies made from it start with it off.
            ball.GetComponent<chack>().enabled = false;
            ball.GetComponent<chack>().particle = burst;
            ball.GetComponent<ballsound>().collisionSound = new AudioClip("bounce", 0.1f);
            spawner.ballsArray[i] = ball.transform;
        }

        clickdetecting clicks = MainCamera(new Vector3(0, 2, -10), Vector3.zero, typeof(AudioSource), typeof(clickdetecting)).GetComponent<clickdetecting>();
        clicks.scoreText = score;
        clicks.scoreParticle = Prefab("scoreParticle", typeof(MeshRenderer));
        clicks.crackSound = new AudioClip("crack", 0.2f);
        // Sets the fields score10 to score3000 by name; each must exist as a public field of
        // clickdetecting, or GetField returns null and the call throws.
        foreach (string points in new[] { "10", "30", "50", "100", "150", "200", "250", "3000" })
            clicks.GetType().GetField("score" + points).SetValue(clicks, new Material { name = "score" + points });

        // A wide trigger strip 20 units across at y = -6, below where the balls start.
        killer kill = Make("killer", new Vector3(0, -6, 0), typeof(BoxCollider), typeof(killer)).GetComponent<killer>();
        kill.transform.localScale = new Vector3(20, 1, 5);
        kill.collider.isTrigger = true;
        kill.lives = lives;
        kill.time = timer;
        kill.container = container;
        kill.winText = win;

        // winLost is added to the timer's own object.
        winLost clock = timer.gameObject.AddComponent<winLost>();
        clock.scores = score;
        clock.winText = win;
        clock.container = container;
        clock.particle = burst;

        Make("restart", new Vector3(5, -3, 0), typeof(BoxCollider), typeof(restart));
    }

    static GUIText Text(string name, string text)
    {
        GUIText g = Make(name, Vector3.zero, typeof(GUIText), typeof(gui)).guiText;
        g.text = text;
        return g;
    }
}
