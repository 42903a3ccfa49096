// Stand-in for the Unity engine's colours, animator, audio and movie player (not the engine): they
// keep their state and draw or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Animator : Behaviour
    {
        // The controller, given by the scene: each state's tag hash, and the state a bool's value leads to.
        public readonly Dictionary<string, int> tags = new Dictionary<string, int>();
        public readonly Dictionary<(string, bool), string> transitions = new Dictionary<(string, bool), string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            if (transitions.TryGetValue((name, value), out string to)) state = to;
        }

        public void Play(string stateName, int layer) { state = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
            new AnimatorStateInfo { tagHash = state != null && tags.TryGetValue(state, out int tag) ? tag : 0 };
    }

    public struct AnimatorStateInfo
    {
        public int tagHash;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public enum FullScreenMovieControlMode { Hidden }
    public enum FullScreenMovieScalingMode { Fill }

    public static class Handheld
    {
        // Writes the movie's name instead of playing it; no file is read.
        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Console.WriteLine(path);
        }
    }
}
