// Scenes "02luckylep", "candy20" and "candy20sa": the slot machines, each an object with the
// children it looks up by name; its icons come from Resources/Slot_Icons.
using UnityEngine;

public static partial class Scenes
{
    static void LuckyLeprechaun()
    {
        SlotMachineProgram02LuckyLeprechaun machine = SlotMachine(typeof(SlotMachineProgram02LuckyLeprechaun)).GetComponent<SlotMachineProgram02LuckyLeprechaun>();
        machine.howMuchIWillMinus = -10;
        machine.howMuchIWillPlus2 = 20;
        machine.howMuchIWillPlus3 = 100;
        Clips(machine);
    }

    static GameObject SlotMachine(params System.Type[] program)
    {
        GameObject machine = Make("slotMachine", Vector3.zero, typeof(Animation), typeof(AudioSource));
        machine.animation.AddClip(new AnimationClip("lever", 1), "lever");
        string[] parts = { "arrow_board", "button_1", "button_2", "button_3", "flashLight", "nr_1", "nr_2", "nr_3", "nr_4", "nr_board",
            "roll_1", "roll_2", "roll_3", "slotM_back", "speed_1", "speed_2", "speed_3" };
        for (int i = 0; i < parts.Length; i++)
            Make(parts[i], new Vector3(i % 4, i / 4, 0), typeof(MeshRenderer)).transform.parent = machine.transform;
        foreach (System.Type t in program) machine.AddComponent(t);
        return machine;
    }

    // Every AudioClip field gets a clip named after it.
    static void Clips(Component c)
    {
        foreach (System.Reflection.FieldInfo f in c.GetType().GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 0.5f));
    }
}
