// Small working replacement for the iTween plugin: only its easing names, which the scripts keep
// as an inspector setting.
public class iTween
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad }
}
