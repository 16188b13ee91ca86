/*
 * Base class for engine objects that keeps every constructed instance in one static registry, so
 * instances can be looked up by type and copied. Each constructor chains to the parameterless one,
 * which registers the instance, and the finalizer unregisters it. The Find methods scan the
 * registry in insertion order. Copies made by the Instantiate overloads register themselves the
 * same way.
 */
using System.Collections.Generic;
using System;
namespace V
{
    public class Object
    {
        /// <summary>
        /// Shared by every subclass; its insertion order is the order in which the Find methods
        /// return matches.
        /// </summary>
        static List<Object> objects = new List<Object>();
        public string name { get; set; }

        public Object()
        {
            objects.Add(this);
        }

        public Object(string name) : this()
        {
            this.name = name;
        }
        /// <summary>
        /// Copies only the name; no other state of original is carried over here.
        /// </summary>
        public Object(Object original) : this(original.name)
        {

        }

        ~Object()
        {
            objects.Remove(this);
        }

        /// <summary>
        /// Matching uses IsAssignableFrom, so instances of subclasses of type are included; returns
        /// an empty array, not null, when nothing matches.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (Object ob in objects)
            {
                if (type.IsAssignableFrom(ob.GetType()))
                {
                    list.Add(ob);
                }
            }
            return list.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (Object ob in objects)
            {
                if (typeof(T).IsAssignableFrom(ob.GetType()))
                {
                    list.Add((T)ob);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Always builds a plain Object holding only the name, whatever the runtime type of
        /// original is.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            return new Object(original);
        }

        // Make a new gameObject and copy all info
        // Copy all sub gameObject and link to new gameObject with parent
        public static GameObject Instantiate(GameObject source, GameObject parentObject)
        {
            var gameObject = new GameObject(source);
            // parentObject must not be null, because its transform is read without a check.
            gameObject.transform.SetParent(parentObject.transform);
            // The recursion copies the whole subtree depth-first: each enumerated child is copied
            // and parented to this new copy, which then does the same for its own children.
            foreach (Transform child in source.transform)
            {
                Instantiate(child.gameObject, gameObject);
            }
            return gameObject;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // A component is copied with its game object; any other type through its copying
            // constructor.
            if (original is Component component)
            {
                return new GameObject(component.gameObject).GetComponent(original.GetType()) as T;
            }
            // The runtime type needs a public constructor that accepts original, such as
            // Material(Material); otherwise Activator throws MissingMethodException.
            return Activator.CreateInstance(original.GetType(), original) as T;
        }

        /// <summary>
        /// Returns the first match in registration order, or null if there is none; the generic
        /// overload below behaves the same way.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object ob in objects)
            {
                if (type.IsAssignableFrom(ob.GetType()))
                {
                    return ob;
                }
            }
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Object ob in objects)
            {
                if (typeof(T).IsAssignableFrom(ob.GetType()))
                {
                    return (T)ob;
                }
            }
            return null;
        }
    }
}
