// Scenes "wheel" and "bonus": the bonus wheel, whose pointer the host moves over the segments
// (pos) as Unity's physics would, and the bonus round.
using UnityEngine;

public static partial class Scenes
{
    static void Wheel()
    {
        // Segment i + 1 stands at x = 2i with values[i]: segment1 at x 0 is worth 100, segment3 at
        // x 4 is worth 500.
        int[] values = { 100, 200, 500 };
        for (int i = 0; i < values.Length; i++)
        {
            GameObject segment = Make("segment" + (i + 1), new Vector3(2 * i, 0, 0), typeof(BoxCollider), typeof(AudioSource), typeof(PointValue));
            segment.transform.localScale = new Vector3(1.5f, 1, 1);
            // The segments are triggers, so the pointer passes through them.
            segment.collider.isTrigger = true;
            segment.audio.clip = new AudioClip("tick", 0.1f);
            segment.GetComponent<PointValue>().pointVal = values[i];
        }
        // The pointer starts at (0, 3, 0), above segment1.
        GameObject pointer = Make("pointer", new Vector3(0, 3, 0), typeof(BoxCollider), typeof(Rigidbody), typeof(AudioSource), typeof(SoundManager), typeof(SpinnerCollision));
        pointer.transform.localScale = Vector3.one * 0.5f;
        pointer.audio.clip = new AudioClip("stop", 1);
        pointer.GetComponent<SoundManager>().clips = new[] { new AudioClip("wheelMusic", 30) };
        // Scene index 12 is "bonus" in the build order.
        pointer.GetComponent<SpinnerCollision>().bonus_level = 12;
        Make("stopper", new Vector3(-3, 3, 0), typeof(BoxCollider));
        Make("Cube", new Vector3(4, 0, -2), typeof(BoxCollider)).tag = "Cube";
        Make("pointRay", new Vector3(2, 0, -5), typeof(PointRay));
    }

    static void Bonus()
    {
        GameObject round = Make("bonusRound", Vector3.zero, typeof(GUIText), typeof(GameManager3), typeof(LevelStructure), typeof(ColumnManager), typeof(GamePrefabs));
        round.GetComponent<GameManager3>().howMuchIWillPlus2 = 50;
        // The bonus round is 4 columns by 5 rows.
        round.GetComponent<LevelStructure>().numberOfColumns = 4;
        round.GetComponent<LevelStructure>().numberOfRows = 5;
        // Three text meshes stacked at y = 4, 3 and 2.
        Make("Score Text", new Vector3(0, 4, 0), typeof(TextMesh));
        Make("Jelly Text", new Vector3(0, 3, 0), typeof(TextMesh));
        Make("Credits Text", new Vector3(0, 2, 0), typeof(TextMesh));
    }
}
