// Stands in for Unity's engine so that the scripts in src/ build and run outside it.
// Only the members that the scripts and the example call; nothing is rendered or played aloud.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public void SendMessage(string methodName)
        {
            // This silently does nothing when no component has the method, whereas Unity's default
            // SendMessage logs an error when there is no receiver.
            foreach (Component component in components.ToArray())
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                    ?.Invoke(component, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parent;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Only a WaitForSeconds yield resumes the routine, on a background task after the
            // delay. Any other yield ends it, unlike Unity, which resumes coroutines on the main
            // thread and also resumes them after other yields.
            if (routine.MoveNext() && routine.Current is WaitForSeconds wait)
                Task.Delay(TimeSpan.FromSeconds(wait.seconds)).ContinueWith(_ => StartCoroutine(routine));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index last asked for; the player loads that scene.
        public static int sceneBuildIndex { get; private set; } = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            SceneManager.sceneBuildIndex = sceneBuildIndex;
        }
    }
}
