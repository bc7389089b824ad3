// Small working replacement for the EnergyBar plugin: a bar display that shows valueCurrent of
// valueMax. Nothing is drawn here; the host shows the values.
public class EnergyBar : UnityEngine.MonoBehaviour
{
    public int valueCurrent;
    public int valueMax = 100;
}
