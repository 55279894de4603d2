// Stand-in for the Unity engine's player loop (UnityEngine): what a host program drives in place of the
// engine. It builds scenes through Scenes, runs frames, holds keys, begins and parts contacts, and resets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        public static bool Quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static string pendingScene, activeScene;
        static readonly List<Object> destroys = new List<Object>();
        static readonly List<(GameObject, GameObject)> contacts = new List<(GameObject, GameObject)>();
        static List<Action> later = new List<Action>();
        static bool building;

        /// <summary>The live objects of the scene, inactive ones included, earliest first.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>An object outside the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Press(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void Release(KeyCode key) => held.Remove(key);

        public static void Frame()
        {
            if (pendingScene != null)
            {
                LoadScene();
            }
            List<Action> now = later;
            later = new List<Action>();
            now.ForEach(action => Run(action, "ad event"));
            for (bool started = true; started;)
            {
                started = false;
                foreach (MonoBehaviour script in Scripts().Where(script => !script.started && Receives(script)))
                {
                    script.started = started = true;
                    Send(script, "Start");
                }
            }
            // Every started script gets exactly one FixedUpdate per frame here, whereas Unity runs
            // it zero or more times per frame on its fixed timestep.
            Scripts().Where(script => script.started).ToList().ForEach(script => Send(script, "FixedUpdate"));
            foreach (Rigidbody2D body in objects.Where(obj => obj.active && !obj.destroyCalled).Select(obj => obj.GetComponent<Rigidbody2D>()).ToList())
            {
                if (body && !body.destroyCalled)
                {
                    body.Step();
                }
            }
            contacts.RemoveAll(pair => Collider(pair.Item1) == null || Collider(pair.Item2) == null);
            foreach ((GameObject a, GameObject b) in contacts.ToList())
            {
                SendAll(a, "OnCollisionStay2D", new Collision2D(b));
                SendAll(b, "OnCollisionStay2D", new Collision2D(a));
            }
            Scripts().Where(script => script.started).ToList().ForEach(script => Send(script, "Update"));
            foreach (Object obj in destroys)
            {
                if (obj is GameObject gameObject)
                {
                    Remove(gameObject);
                }
                else if (obj is Component component)
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            destroys.Clear();
            down.Clear();
        }

        /// <summary>A and B come into contact: triggers where either collider is one, else a collision that lasts until Part.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D colliderA = Collider(a), colliderB = Collider(b);
            if (colliderA == null || colliderB == null)
            {
                return;
            }
            // Only an enter message is sent and the pair is not recorded, so unlike Unity no
            // OnTriggerStay2D or OnTriggerExit2D ever follows.
            if (colliderA.isTrigger || colliderB.isTrigger)
            {
                SendAll(a, "OnTriggerEnter2D", colliderB);
                SendAll(b, "OnTriggerEnter2D", colliderA);
                return;
            }
            contacts.Add((a, b));
            SendAll(a, "OnCollisionEnter2D", new Collision2D(b));
            SendAll(b, "OnCollisionEnter2D", new Collision2D(a));
        }

        public static void Part(GameObject a, GameObject b)
        {
            if (contacts.RemoveAll(pair => pair == (a, b) || pair == (b, a)) > 0)
            {
                SendAll(a, "OnCollisionExit2D", new Collision2D(b));
                SendAll(b, "OnCollisionExit2D", new Collision2D(a));
            }
        }

        /// <summary>A press or release of an on-screen control, through its components' pointer handlers.</summary>
        public static void Pointer(GameObject control, bool down)
        {
            foreach (Component component in control.components.ToList())
            {
                if (down && component is IPointerDownHandler pressed)
                {
                    Run(() => pressed.OnPointerDown(new PointerEventData()), component.GetType().Name + ".OnPointerDown");
                }
                if (!down && component is IPointerUpHandler released)
                {
                    Run(() => released.OnPointerUp(new PointerEventData()), component.GetType().Name + ".OnPointerUp");
                }
            }
        }

        /// <summary>A UI button's click: the public method of that name on each of the object's components; false where none has it.</summary>
        public static bool Click(GameObject gameObject, string method)
        {
            var calls = gameObject.components.Select(component => (component, method: component.GetType().GetMethod(method, Type.EmptyTypes))).Where(call => call.method != null).ToList();
            calls.ForEach(call => Run(() => call.method.Invoke(call.component, null), call.component.GetType().Name + "." + method));
            return calls.Count > 0;
        }

        /// <summary>Destroys every object and forgets keys, contacts, pending events and the scene.</summary>
        public static void Reset()
        {
            objects.ToList().ForEach(Remove);
            destroys.Clear();
            contacts.Clear();
            later.Clear();
            held.Clear();
            down.Clear();
            pendingScene = activeScene = null;
            Quit = false;
            Application.reachability = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd();
        }

        internal static void Later(Action action) => later.Add(action);

        internal static void Destroy(Object obj)
        {
            obj.destroyCalled = true;
            destroys.Add(obj);
        }

        internal static void Awake(GameObject gameObject)
        {
            if (building || !gameObject.active || !objects.Contains(gameObject))
            {
                return;
            }
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().Where(script => !script.awoken).ToList())
            {
                script.awoken = true;
                Send(script, "Awake");
            }
        }

        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.components.Clear();
            foreach (Component component in original.components)
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                if (clone is Behaviour behaviour)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                copy.components.Add(clone);
            }
            // References to the original's own object and components point at the copy's.
            foreach (Component clone in copy.components)
            {
                for (Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(clone);
                        int index = original.components.FindIndex(component => ReferenceEquals(component, value));
                        if (ReferenceEquals(value, original) || index >= 0)
                        {
                            field.SetValue(clone, index >= 0 ? copy.components[index] : copy);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Awake(copy);
            return copy;
        }

        static void LoadScene()
        {
            string name = Scenes.Keys.FirstOrDefault(key => key.Equals(pendingScene, StringComparison.OrdinalIgnoreCase));
            Console.WriteLine(name == null ? "no scene " + pendingScene : "scene " + name);
            pendingScene = null;
            if (name == null)
            {
                return;
            }
            objects.Where(obj => !obj.kept).ToList().ForEach(Remove);
            activeScene = name;
            int first = objects.Count;
            building = true;
            Scenes[name]();
            building = false;
            objects.Skip(first).ToList().ForEach(Awake);
        }

        static void Remove(GameObject gameObject)
        {
            gameObject.components.OfType<MonoBehaviour>().Where(script => script.awoken).ToList().ForEach(script => Call(script, "OnDestroy"));
            gameObject.destroyed = gameObject.destroyCalled = true;
            gameObject.components.ForEach(component => component.destroyed = component.destroyCalled = true);
            objects.Remove(gameObject);
        }

        static Collider2D Collider(GameObject gameObject) =>
            gameObject && !gameObject.destroyCalled ? gameObject.components.OfType<Collider2D>().FirstOrDefault(collider => !collider.destroyCalled) : null;

        static List<MonoBehaviour> Scripts() => objects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();

        static bool Receives(MonoBehaviour script) =>
            script.awoken && script.enabled && !script.destroyCalled && script.gameObject.active && !script.gameObject.destroyCalled;

        /// <summary>
        /// Send skips disabled scripts, whereas Unity still delivers collision and trigger messages
        /// to disabled MonoBehaviours.
        /// </summary>
        static void SendAll(GameObject gameObject, string message, object argument) =>
            gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(script => Send(script, message, argument));

        static void Send(MonoBehaviour script, string message, params object[] arguments)
        {
            if (Receives(script))
            {
                Call(script, message, arguments);
            }
        }

        static void Call(MonoBehaviour script, string message, params object[] arguments)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                Run(() => method.Invoke(script, arguments), script.GetType().Name + "." + message);
            }
        }

        // As the engine logs an exception thrown by a script, and goes on with the frame.
        static void Run(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine($"{cause.GetType().Name} in {where}: {cause.Message}");
            }
        }
    }
}
