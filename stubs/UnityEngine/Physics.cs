// Stand-in for Unity's CharacterController and physics engine, which can't be had here: Move moves
// the transform, then each active object of the scene that the move brought within one unit of the
// mover is a contact, reported to the mover's components through OnCollisionEnter.
using System;

namespace UnityEngine
{
    public class CharacterController : Component
    {
        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position;
            transform.position = from + motion;
            foreach (GameObject other in Host.Scene.ToArray())
            {
                if (other != gameObject && other.activeInScene
                    && Distance(other.transform.position, from) > 1f && Distance(other.transform.position, transform.position) <= 1f)
                {
                    gameObject.SendMessage("OnCollisionEnter", new Collision(other));
                }
            }
        }

        static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    public class Collision
    {
        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }
}
