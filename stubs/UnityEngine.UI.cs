// The Unity engine's stand-in, continued: its scene management and UI.
namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new();
    }
}
