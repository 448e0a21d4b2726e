// Stand-in for the Unity engine (UnityEngine), not the engine itself: box colliders and the
// character controller, only as far as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A box around the object's position, set by the level.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal bool Overlaps(Vector3 min, Vector3 max)
        {
            Vector3 middle = transform.position + center;
            return Math.Abs(middle.x - (min.x + max.x) / 2) < (size.x + max.x - min.x) / 2
                && Math.Abs(middle.y - (min.y + max.y) / 2) < (size.y + max.y - min.y) / 2
                && Math.Abs(middle.z - (min.z + max.z) / 2) < (size.z + max.z - min.z) / 2;
        }
    }

    public class CharacterController : Collider
    {
        readonly HashSet<Collider> touching = new HashSet<Collider>();

        /// <summary>True while the controller rests on the ground, y = 0.</summary>
        public bool isGrounded { get; private set; }

        /// <summary>Moves, never below the ground, and tells each trigger its box comes to overlap.</summary>
        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position;
            Vector3 to = from + motion;
            if (to.y < 0) to.y = 0;
            transform.position = to;
            isGrounded = to.y <= 0;

            Vector3 half = size * 0.5f;
            Vector3 swept = new Vector3(Math.Min(from.x, to.x), Math.Min(from.y, to.y), Math.Min(from.z, to.z)) + center - half;
            Vector3 sweptTop = new Vector3(Math.Max(from.x, to.x), Math.Max(from.y, to.y), Math.Max(from.z, to.z)) + center + half;
            foreach (Collider trigger in Object.FindObjectsOfType<Collider>().Where(c => c.isTrigger && c.gameObject != gameObject))
            {
                if (trigger.Overlaps(swept, sweptTop))
                {
                    if (touching.Add(trigger)) Engine.triggers.Add(new KeyValuePair<Collider, Collider>(trigger, this));
                }
                else
                {
                    touching.Remove(trigger);
                }
            }
        }
    }
}
