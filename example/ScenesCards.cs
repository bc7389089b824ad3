// Scene "cards": the memory cards, dealt in pairs on a table that the camera looks down on.
using UnityEngine;

public static partial class Scenes
{
    static void Cards()
    {
        // allCards stands at y = -5 and becomes the parent of every card.
        GameObject all = Make("allCards", new Vector3(0, -5, 0));
        string[] names = { "Ace", "King", "Queen", "Jack", "Ten", "Nine", "Eight", "Seven", "Six", "Five" };
        foreach (string name in names)
        {
            // Each card starts at the parent's position as a flat collider with a renderer,
            // animations and cardReveal.
            GameObject card = Make(name, all.transform.position, typeof(BoxCollider), typeof(MeshRenderer), typeof(Animation), typeof(cardReveal));
            card.tag = "Cards";
            card.transform.localScale = new Vector3(1, 0.1f, 1);
            // The texture carries the card's name, e.g. "Ace".
            card.renderer.sharedMaterial.mainTexture = Texture(name);
            // Both clips last 0.5 s, added under the names "reveal" and "hide".
            card.animation.AddClip(new AnimationClip("reveal", 0.5f), "reveal");
            card.animation.AddClip(new AnimationClip("hide", 0.5f), "hide");
            card.transform.parent = all.transform;
        }
        cardGenerator generator = Make("cardGenerator", Vector3.zero, typeof(cardGenerator)).GetComponent<cardGenerator>();
        generator.allCards = all;
        generator.parentObject = Prefab("parent");
        generator.shadowPlane = Prefab("shadowPlane", typeof(MeshRenderer));

        // The camera stands 10 above the table, turned 90 degrees about x to look straight down.
        cardSelection selection = MainCamera(new Vector3(0, 10, -2.4f), new Vector3(90, 0, 0), typeof(cardSelection)).GetComponent<cardSelection>();
        selection.particlePoof = Prefab("poof", typeof(ParticleAnimator));
        selection.matchSound = Sound("matchSound");
        selection.cardFlipUp = Sound("cardFlipUp");
        selection.cardFlipDown = Sound("cardFlipDown");
        selection.timeGUI = Make("time", Vector3.zero, typeof(GUIText)).guiText;
        selection.scoreGUI = Make("score", Vector3.zero, typeof(GUIText)).guiText;
        // Picture makes an inactive object, so the win and lose pictures stay hidden until
        // activated.
        selection.winGUI = Picture("win");
        selection.loseGUI = Picture("lose");
    }

    /// <summary>
    /// Each sound is its own object whose AudioSource holds a 0.5 s clip of the same name.
    /// </summary>
    static AudioSource Sound(string name)
    {
        AudioSource source = Make(name, Vector3.zero, typeof(AudioSource)).audio;
        source.clip = new AudioClip(name, 0.5f);
        return source;
    }

    static GUITexture Picture(string name)
    {
        GameObject g = Make(name, Vector3.zero, typeof(GUITexture));
        g.active = false;
        return g.GetComponent<GUITexture>();
    }
}
