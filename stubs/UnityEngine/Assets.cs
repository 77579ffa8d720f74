// Stands in for Unity's assets and sound: Resources.Load reads the Resources folder beside the
// build, and an AudioSource prints each clip that it starts and each stop of a playing source.
using System;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        // A Sprite from <path>.png or a TextAsset from <path>.txt, named after the file; null when there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (systemTypeInstance == typeof(Sprite) && File.Exists(file + ".png"))
            {
                return new Sprite { name = path };
            }
            if (systemTypeInstance == typeof(TextAsset) && File.Exists(file + ".txt"))
            {
                return new TextAsset(File.ReadAllText(file + ".txt")) { name = path };
            }
            return null;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log(gameObject.name + " plays " + clip.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log(gameObject.name + " plays " + clip.name);
        }

        public void Stop()
        {
            if (isPlaying)
            {
                isPlaying = false;
                Debug.Log(gameObject.name + " stops " + clip.name);
            }
        }
    }
}
