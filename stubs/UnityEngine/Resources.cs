// Stand-in for Unity's engine (UnityEngine.Resources): assets are files under
// <AppContext.BaseDirectory>/Resources/; a Sprite (or other asset) is named after its file, a GameObject
// is a prefab template that is not in the scene. There is no image decoding here.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        // null when no file <path>.* exists, as Unity returns null for a missing asset.
        public static T Load<T>(string path) where T : Object
        {
            if (loaded.TryGetValue((path, typeof(T)), out Object cached)) return (T)cached;
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || Directory.GetFiles(dir, file + ".*").Length == 0) return null;
            Object asset = typeof(T) == typeof(GameObject) ? GameObject.Template(file) : (Object)Activator.CreateInstance(typeof(T));
            asset.name = file;
            return (T)(loaded[(path, typeof(T))] = asset);
        }
    }
}
