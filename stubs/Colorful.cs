// Stand-in for the Colorful screen effects: behaviours that only keep `enabled`; nothing is drawn.
using UnityEngine;

namespace Colorful
{
    public class FastVignette : MonoBehaviour { }
    public class ShadowsMidtonesHighlights : MonoBehaviour { }
    public class RadialBlur : MonoBehaviour { }
    public class AnalogTV : MonoBehaviour { }
    public class Grayscale : MonoBehaviour { }
    public class LoFiPalette : MonoBehaviour { }
    public class Glitch : MonoBehaviour { }
}
