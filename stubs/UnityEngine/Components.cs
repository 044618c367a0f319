// Stand-in for Unity's components (part of the UnityEngine stand-in, see Engine.cs). No physics engine,
// audio device or navigation mesh: they hold what the scripts set, a clip sounds for its length (or
// until stopped, when looped), and the agent goes straight.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AI;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
    }

    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public Transform transform => gameObject.transform;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public class AudioClip
    {
        public string name;
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        // when the clip ends, and each one-shot that was started
        double ends;
        readonly List<double> shots = new List<double>();

        public bool isPlaying => PlayerLoop.now < ends || oneShots > 0;

        // the one-shots sounding now, over one another
        public int oneShots => shots.Count(end => end > PlayerLoop.now);

        public void Play()
        {
            ends = loop ? double.MaxValue : PlayerLoop.now + clip.length;
        }

        public void Stop()
        {
            ends = 0;
            shots.Clear();
        }

        public void PlayOneShot(AudioClip clip)
        {
            shots.Add(PlayerLoop.now + clip.length);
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
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Slider : Component
    {
    }
}

namespace UnityEngine.AI
{
    // Moves its object straight toward its destination at speed units a second, after the scripts' Update.
    public class NavMeshAgent : Component
    {
        public float speed;
        /// <summary>
        /// Never read here, so the agent does not slow near its destination as Unity's can.
        /// </summary>
        public bool autoBraking = true;
        Vector3? target;

        /// <summary>
        /// Always false here; in Unity it is true while a path is still being computed.
        /// </summary>
        public bool pathPending => false;

        public Vector3 destination
        {
            get { return target ?? transform.position; }
            set { target = value; }
        }

        public float remainingDistance => target == null ? 0 : (target.Value - transform.position).magnitude;

        internal void Move()
        {
            var way = destination - transform.position;
            var step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination : transform.position + way * (step / way.magnitude);
        }
    }
}
