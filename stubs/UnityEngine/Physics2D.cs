// Stand-in for the Unity engine: 2D bodies under gravity and box-shaped colliders, no physics engine.
using System;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force
    }

    public class Rigidbody2D : Component
    {
        internal static readonly Vector2 gravity = new Vector2(0, -9.81f);
        public bool simulated = true;
        public Vector2 velocity;
        public float mass = 1f;

        // the force over one physics step
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity = velocity + force * (Engine.step / mass);
        }
    }

    // an axis-aligned box around its object's position
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class PolygonCollider2D : Collider2D
    {
    }
}
