// Stand-in for Unity's engine (UnityEngine.GameObject): a named node of the stand-in's scene holding
// components, with active state, tags and search by name or "Parent/Child" path. No renderer here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every object of the scene, in creation order (prefab templates are left out).
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool keepOnLoad;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        // A template that is not part of the scene (what Resources.Load hands out for a prefab).
        internal static GameObject Template(string name)
        {
            var go = new GameObject(name);
            all.Remove(go);
            return go;
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfField;
        internal bool activeInHierarchy => activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == activeSelfField) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            if (!was && activeInHierarchy) EngineLoop.Created(GetComponentsInChildren<MonoBehaviour>(true).ToList());
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            bool fromRoot = name.StartsWith("/");
            foreach (GameObject g in all)
            {
                if (g.destroyed || !g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
                Transform t = g.transform;
                int i = parts.Length - 2;
                for (; i >= 0 && parts[i] != ""; i--)
                {
                    t = t.parent;
                    if (t == null || t.name != parts[i]) break;
                }
                if (i < 0 || (parts[i] == "" && (!fromRoot || t.parent == null))) return g;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            all.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.tag == tag);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Depth first, this object first; inactive objects only when asked for.
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) EngineLoop.Created(new List<MonoBehaviour> { mb });
            return c;
        }
    }
}
