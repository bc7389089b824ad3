// Scenes "02luckylep", "candy20" and "candy20sa": the slot machines, each an object with the
// children it looks up by name; its icons come from Resources/Slot_Icons.
using UnityEngine;

public static partial class Scenes
{
    static void LuckyLeprechaun()
    {
        SlotMachineProgram02LuckyLeprechaun machine = SlotMachine(typeof(SlotMachineProgram02LuckyLeprechaun)).GetComponent<SlotMachineProgram02LuckyLeprechaun>();
        // Payouts for this machine: a bet of 10, then 20 and 100 credits.
        machine.howMuchIWillMinus = -10;
        machine.howMuchIWillPlus2 = 20;
        machine.howMuchIWillPlus3 = 100;
        // Every public AudioClip field on the machine gets a clip named after it.
        Clips(machine);
    }

    static void Candy20()
    {
        // The sound managers are added before CandyScene, which sets their clips.
        SlotMachineProgramcandy20 machine = SlotMachine(typeof(SoundManager), typeof(SoundManager2), typeof(SlotMachineProgramcandy20)).GetComponent<SlotMachineProgramcandy20>();
        CandyScene(machine);
        // candy20 uses both energy bars; candy20sa has only energyBar2.
        machine.energyBar = Make("energyBar", new Vector3(0, 5, 0), typeof(EnergyBar)).GetComponent<EnergyBar>();
        machine.energyBar2 = Make("energyBar2", new Vector3(0, 6, 0), typeof(EnergyBar)).GetComponent<EnergyBar>();
    }

    static void Candy20sa()
    {
        SlotMachineProgramcandy20sa machine = SlotMachine(typeof(SoundManager), typeof(SoundManager2), typeof(SlotMachineProgramcandy20sa)).GetComponent<SlotMachineProgramcandy20sa>();
        CandyScene(machine);
        machine.energyBar2 = Make("energyBar2", new Vector3(0, 6, 0), typeof(EnergyBar)).GetComponent<EnergyBar>();
    }

    // What both candy machines look up: sounds, texts, buttons, effects and the help panel.
    static void CandyScene(MonoBehaviour machine)
    {
        // Both candy programs have these fields but share no type, so they are set through
        // dynamic; a missing field fails only at run time.
        dynamic m = machine;
        Clips(machine);
        // Index order matters: the program plays SoundManager clip 0 as music and 1 for a Bonus
        // spin, and SoundManager2 clip 2 for a bet, 0 for a win and 1 for the bonus icon.
        machine.GetComponent<SoundManager>().clips = new[] { new AudioClip("music", 30), new AudioClip("bonusSpin", 2), new AudioClip("bet", 0.2f) };
        machine.GetComponent<SoundManager2>().clips = new[] { new AudioClip("win", 1), new AudioClip("bonus", 2), new AudioClip("click", 0.2f) };
        MainCamera(new Vector3(0, 0, -10), Vector3.zero);
        // These names must match the GameObject.Find calls in the program's Start.
        Make("Score Text", new Vector3(0, -4, 0), typeof(TextMesh));
        Make("Score Text2", new Vector3(1, -4, 0), typeof(TextMesh));
        Make("Bet", new Vector3(2, -4, 0), typeof(TextMesh));
        m.Spintex = Make("Spintex", new Vector3(3, -4, 0), typeof(MeshRenderer));
        m.onTexture = Texture("spinOn");
        m.offTexture = Texture("spinOff");
        // The ids "spin" and "ok" are the ones the program compares after a click raycast.
        Make("spin", new Vector3(-5, -3, 0), typeof(BoxCollider), typeof(ButtonId)).GetComponent<ButtonId>().id = "spin";
        Make("ok", new Vector3(5, -3, 0), typeof(BoxCollider), typeof(ButtonId)).GetComponent<ButtonId>().id = "ok";
        Transform model = Prefab("candy", typeof(MeshRenderer)).transform;
        string[] effects = { "SingleDrop", "FallingDown", "PointDrop", "PointDropBonus" };
        // Only SingleDrop fills Animations[0], which BindSettings and Launch read at index 0; the
        // other effects run by name.
        m.Animations = new Assets.Plugins.Drop3DEffects.Scripts.Animator3D[1];
        m.Models = new[] { model };
        for (int i = 0; i < effects.Length; i++)
        {
            // The effects stand at x = -3, -1, 1 and 3 on y = 4.
            var effect = Make(effects[i], new Vector3(-3 + 2 * i, 4, 0), typeof(Assets.Plugins.Drop3DEffects.Scripts.Animator3D)).GetComponent<Assets.Plugins.Drop3DEffects.Scripts.Animator3D>();
            effect.ObjectPrefab = model;
            effect.Count = 3;
            if (i == 0) m.Animations[0] = effect;
        }
        // Five help textures help0 to help4 fill indices 0 to 4 of helpTxt, which the level-up
        // steps show.
        m.help = Prefab("help", typeof(MeshRenderer));
        m.helpPos = Make("helpPos", new Vector3(0, 0, -1)).transform;
        m.helpTxt = new System.Collections.Generic.List<Texture2D>();
        for (int i = 0; i < 5; i++) m.helpTxt.Add(Texture("help" + i));
        // count turns on the credit display; bonus_level 11 is "wheel" in the build order.
        m.count = true;
        m.bonus_level = 11;
    }

    static GameObject SlotMachine(params System.Type[] program)
    {
        GameObject machine = Make("slotMachine", Vector3.zero, typeof(Animation), typeof(AudioSource));
        machine.animation.AddClip(new AnimationClip("lever", 1), "lever");
        string[] parts = { "arrow_board", "button_1", "button_2", "button_3", "flashLight", "nr_1", "nr_2", "nr_3", "nr_4", "nr_board",
            "roll_1", "roll_2", "roll_3", "slotM_back", "speed_1", "speed_2", "speed_3" };
        // The 17 parts are laid out on a grid (i % 4, i / 4); roll_1, at index 10, lands at (2, 2,
        // 0).
        for (int i = 0; i < parts.Length; i++)
            Make(parts[i], new Vector3(i % 4, i / 4, 0), typeof(MeshRenderer)).transform.parent = machine.transform;
        // The programs are added after the children are parented, so their Start finds every part
        // among the direct children.
        foreach (System.Type t in program) machine.AddComponent(t);
        return machine;
    }

    // Every AudioClip field gets a clip named after it.
    static void Clips(Component c)
    {
        // Every public AudioClip field gets a 0.5 s clip named after the field, replacing any clip
        // already there.
        foreach (System.Reflection.FieldInfo f in c.GetType().GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 0.5f));
    }
}
