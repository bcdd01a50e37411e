// Stand-in for Unity's sound, sprite, animation and effect parts. There is no speaker or screen here:
// PlayOneShot prints what would sound, and the rest only holds what the example shows.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine($"sound {clip.name} at volume {volumeScale}");
        }
    }

    public sealed class Sprite : Object { }

    public sealed class Material : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.GetValueOrDefault(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
