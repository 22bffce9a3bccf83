// Stand-in for the Unity engine: UI text and input field, their event, scene loading.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners)
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public Events.UnityEvent<string> onValueChanged { get; } = new Events.UnityEvent<string>();
        string value = "";

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the frame's end.
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}

// The scripts only name it.
namespace UnityEngine.Analytics
{
}
