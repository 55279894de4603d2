// Stand-in for the Unity engine's 2D physics (UnityEngine): bodies move by their velocity each step, with
// no gravity and no collision response; contacts are begun and parted by the host (Host.Touch, Host.Part).
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public override string ToString() => value.ToString();
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        Vector2 pending;

        public Vector2 position => transform.position;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float k = mode == ForceMode2D.Force ? Time.deltaTime / mass : 1 / mass;
            pending = new Vector2(pending.x + force.x * k, pending.y + force.y * k);
        }

        internal void Step()
        {
            velocity = new Vector2(velocity.x + pending.x, velocity.y + pending.y);
            pending = new Vector2(0, 0);
            Vector3 p = transform.position;
            transform.position = new Vector3(p.x + velocity.x * Time.deltaTime, p.y + velocity.y * Time.deltaTime, p.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual bool Meets(Vector2 point, float radius) => false;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// The box stays axis-aligned whatever the rotation, unlike Unity's, which turns with its
        /// transform.
        /// </summary>
        internal override bool Meets(Vector2 point, float radius)
        {
            Vector3 c = transform.position;
            float dx = MathF.Max(MathF.Abs(point.x - c.x) - size.x / 2, 0), dy = MathF.Max(MathF.Abs(point.y - c.y) - size.y / 2, 0);
            return dx * dx + dy * dy <= radius * radius;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool Meets(Vector2 point, float r)
        {
            Vector3 c = transform.position;
            float dx = point.x - c.x, dy = point.y - c.y;
            return dx * dx + dy * dy <= (r + radius) * (r + radius);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject other) => gameObject = other;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Disabled colliders are still found here, unlike in Unity, where they take no part in
        /// queries.
        /// </summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Host.objects.Where(obj => obj.active && (layerMask & 1 << obj.layer) != 0)
                .SelectMany(obj => obj.components.OfType<Collider2D>())
                .FirstOrDefault(collider => !collider.destroyCalled && collider.Meets(point, radius));
    }
}
