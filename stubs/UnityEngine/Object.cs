// Stand-in for Unity's engine (UnityEngine.Object): names, destroyed-equals-null, Destroy, Instantiate
// and object search over the stand-in's scene. No native side here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;

        public string name
        {
            get { return this is Component c && !ReferenceEquals(c.gameObject, null) ? c.gameObject.name : objName; }
            set { if (this is Component c && !ReferenceEquals(c.gameObject, null)) c.gameObject.name = value; else objName = value; }
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();

        // Unity destroys at the end of the current frame.
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) EngineLoop.destroyQueue.Add(obj);
        }

        // EngineLoop.LoadScene keeps the object; as in Unity this works for root objects only.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            // A non-root object is skipped silently here, where Unity logs a warning.
            if (go.transform.parent == null) go.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Clone(original, parent, false);
        // Rotation has no meaning in this stand-in (no rotation math); only the position is applied.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Clone(original, null, true);
            ((copy as GameObject) ?? (copy as Component).gameObject).transform.position = position;
            return copy;
        }

        static T Clone<T>(T original, Transform parent, bool worldStays) where T : Object
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var behaviours = new List<MonoBehaviour>();
            GameObject copy = CloneTree(src, map, behaviours);
            copy.name = src.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, worldStays);
            // References that pointed inside the original hierarchy now point inside the clone.
            foreach (Object c in map.Values)
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.TryGetValue(v, out Object nv))
                            f.SetValue(c, nv);
            EngineLoop.Created(behaviours);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<MonoBehaviour> behaviours)
        {
            var go = new GameObject(src.name) { tag = src.tag, activeSelfField = src.activeSelf };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components.Skip(1))
            {
                // MemberwiseClone copies every field shallowly, so a list is shared with the
                // original and non-serialized private fields keep their values; Unity's
                // Instantiate copies serialized fields only and gives the clone its own lists.
                var nc = (Component)c.MemberwiseClone();
                nc.gameObject = go;
                if (nc is MonoBehaviour mb) { mb.registered = mb.awoken = mb.started = false; behaviours.Add(mb); }
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in src.transform.children)
                CloneTree(child.gameObject, map, behaviours).transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>
        /// Only components are searched, so asking for GameObject gives null here, while Unity
        /// finds an active GameObject.
        /// </summary>
        public static Object FindObjectOfType(Type type) => FindObjectsOfType<Object>().FirstOrDefault(type.IsInstanceOfType);

        // Components on active objects of the scene (prefab templates are not in the scene).
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
    }
}
