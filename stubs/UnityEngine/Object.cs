// Stand-in for the Unity engine's object model: GameObjects, components, transforms and
// behaviours, with the messages the engine sends them (see Engine for the frame loop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only a GameObject can be copied: any other original throws an invalid cast, where Unity
        /// also clones a component with its object, or another asset.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            List<Component> made = new List<Component>();
            GameObject copy = ((GameObject)(Object)original).Clone(null, made);
            copy.name = original.name + "(Clone)";
            foreach (Component component in made)
            {
                Engine.Wake(component);
            }
            return (T)(Object)copy;
        }

        /// <summary>
        /// Just the name; Unity's ToString adds the type in parentheses.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public static GameObject Find(string name)
        {
            // Compares whole names only; Unity also accepts a slash-separated path through the
            // hierarchy.
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            Attach(component);
            Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform)
            {
                // A RectTransform takes the place of the plain Transform, as in the engine.
                components.Remove(transform);
                transform = (Transform)component;
            }
            components.Add(component);
        }

        internal GameObject Clone(Transform parent, List<Component> made)
        {
            GameObject copy = new GameObject(name);
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component clone = component.Copy();
                copy.Attach(clone);
                if (!(clone is Transform))
                {
                    made.Add(clone);
                }
            }
            copy.transform.Attach(parent);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(copy.transform, made);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        internal virtual Component Copy()
        {
            // A shallow copy of every field, private ones too, so references into the original
            // hierarchy keep pointing there; Unity copies only serialized fields and remaps
            // references to objects inside the copy.
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        bool enabledState = true;

        /// <summary>
        /// Turning a behaviour on sends OnEnable, turning it off sends OnDisable.
        /// </summary>
        public bool enabled
        {
            get { return enabledState; }
            set
            {
                if (enabledState == value) return;
                enabledState = value;
                Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public sealed class Coroutine
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield at once; every yield waits for the next frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(routine);
            }
            return new Coroutine();
        }

        public void StopAllCoroutines()
        {
            routines.Clear();
        }

        internal void ResumeCoroutines()
        {
            foreach (IEnumerator routine in routines.ToArray())
            {
                if (routines.Contains(routine) && !routine.MoveNext())
                {
                    routines.Remove(routine);
                }
            }
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            copy.routines = new List<IEnumerator>();
            return copy;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // The world position and rotation stay as they were, as in the engine.
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                Attach(value);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.ToWorld(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.ToLocal(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        internal void Attach(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        Vector3 ToWorld(Vector3 point)
        {
            // Only this transform's own scale is applied, so the scale of an ancestor above the
            // parent never reaches the child, unlike Unity.
            Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            return position + rotation * scaled;
        }

        Vector3 ToLocal(Vector3 point)
        {
            Vector3 turned = Quaternion.Inverse(rotation) * (point - position);
            return new Vector3(turned.x / localScale.x, turned.y / localScale.y, turned.z / localScale.z);
        }

        internal override Component Copy()
        {
            Transform copy = (Transform)base.Copy();
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // The anchored position is simply the local x and y here, with no anchors or pivot,
            // unlike Unity.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
