// Stand-in for UnityEngine.Events, UnityEngine.UI, TextMeshPro and UnityEngine.SceneManagement:
// only the members the game and the example call. No listeners come from a scene file here.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public int GetPersistentEventCount() => 0;

        public void Invoke()
        {
            foreach (var listener in listeners.ToArray())
                listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent { }
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        private static Scene active;

        /// <summary>Raised once the old scene's objects are gone; the loader builds the new one then.</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            Engine.Remove(o => o is GameObject || o is Component);
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
