// A stand-in for the Unity engine: screen elements, textures and sound. Nothing is drawn or
// heard; each change that a player would see or hear prints one line.
using System;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) { Console.WriteLine(name + " plays " + clip?.name); }
    }

    public class GUITexture : Component
    {
        Texture shownTexture;
        public Rect pixelInset;

        public Texture texture
        {
            get { return shownTexture; }
            set { if (shownTexture != value) Console.WriteLine(name + " texture: " + value?.name); shownTexture = value; }
        }

        /// <summary>
        /// Here the point is checked against pixelInset alone, while Unity's GUITexture also places
        /// the rectangle by its transform's position and scale.
        /// </summary>
        public bool HitTest(Vector2 position) { return pixelInset.Contains(position); }
    }

    public class GUIText : Component
    {
        string shownText;

        public string text
        {
            get { return shownText; }
            set { if (shownText != value) Console.WriteLine(name + " text: " + value); shownText = value; }
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
    }
}
