// Stand-in for Unity's UI: a graphic that shows while enabled.
namespace UnityEngine.UI;

public class MaskableGraphic : MonoBehaviour { }
